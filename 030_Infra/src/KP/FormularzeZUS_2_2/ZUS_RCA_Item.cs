/*
 * Carries one insured person's row of the RCA declaration. It holds the identity fields inherited
 * from FormularzZUS_Osoba plus the codes and amounts of blocks B, C and D. The constructor copies
 * its positional arguments into internal fields without any checks. ZUS_RCA.RCA_III later reads
 * these fields to fill blocks A, B and C of each person. Each field's suffix names its target, so
 * kwotaSkladkaUbEUb_B_P7 goes to B.p7 and podstawaWymiaruSklUbZ_C_P1 goes to C.p1.
 */
namespace Infra.KP.FormularzeZUS_2_2
{
    public class ZUS_RCA_Item : FormularzZUS_Osoba
    {
        #region poola
        /// <summary>
        /// Raw insurance title code. KodTytuluUbezpieczenia pads it to 10 characters, then takes
        /// the first four characters, the fifth and the sixth, each trimmed.
        /// </summary>
        internal string kodTytuluUb_B_P1;
        /// <summary>
        /// Exceed code: 0 or blank makes PrzekroczenieRocznejPodstawyWymiaru return null, and any
        /// other text is passed on trimmed.
        /// </summary>
        internal string kodPrzekroczenia_B_P2;
        /// <summary>
        /// Working-time text, either two parts around a slash such as 1/2 or two fixed 3-character
        /// parts such as 001002. An empty string leaves both parts unset.
        /// </summary>
        internal string wymiarCzasuPracy_B_P3;
        /// <summary>
        /// Amounts from here through lacznaKwotaSkladek_B_P28 map to B.p4 through B.p28 and are
        /// always written, zero included. WalidacjaXML then reformats schema decimals with two
        /// places, so 150.5 is saved as 150.50.
        /// </summary>
        internal decimal podstawaWymiaruSklUbER_B_P4;
        internal decimal podstawaWymiaruSklUbC_B_P5;
        internal decimal podstawaWymiaruSklUbW_B_P6;
        internal decimal kwotaSkladkaUbEUb_B_P7;
        internal decimal kwotaSkladkaUbRUb_B_P8;
        internal decimal kwotaSkladkaUbCUb_B_P9;
        internal decimal kwotaSkladkaUbWUb_B_P10;
        internal decimal kwotaSkladkaUbEPl_B_P11;
        internal decimal kwotaSkladkaUbRPl_B_P12;
        internal decimal kwotaSkladkaUbCPl_B_P13;
        internal decimal kwotaSkladkaUbWPl_B_P14;
        internal decimal kwotaSkladkaUbEBp_B_P15;
        internal decimal kwotaSkladkaUbRBp_B_P16;
        internal decimal kwotaSkladkaUbCBp_B_P17;
        internal decimal kwotaSkladkaUbWBp_B_P18;
        internal decimal kwotaSkladkaUbEPF_B_P19;
        internal decimal kwotaSkladkaUbRPF_B_P20;
        internal decimal kwotaSkladkaUbCPF_B_P21;
        internal decimal kwotaSkladkaUbWPF_B_P22;
        internal decimal kwotaSkladkaUbEFK_B_P23;
        internal decimal kwotaSkladkaUbRFK_B_P24;
        internal decimal kwotaSkladkaUbCFK_B_P25;
        internal decimal kwotaSkladkaUbWFK_B_P26;
        internal decimal kwotaObnizeniaPodstWym_B_P27;
        internal decimal lacznaKwotaSkladek_B_P28;



        /// <summary>
        /// Block C amounts. RCA_III marks each as specified only when it is non-zero, so 0 leaves
        /// that element out of the XML.
        /// </summary>
        internal decimal podstawaWymiaruSklUbZ_C_P1    ; 
        internal decimal kwotaNaleznejSkladki_Pl_C_P2  ;
        internal decimal kwotaNaleznejSkladki_Bp_C_P3  ;
        internal decimal kwotaNaleznejSkladki_Ub_C_P4  ;
        internal decimal kwotaNaleznejSkladki_FK_C_P5  ;
        internal decimal kwotaWyplaconegoZasRodz_D_P1  ;
        internal decimal kwotaWyplaconegoZasWych_D_P2  ;
        internal decimal kwotaWyplaconegoZasPielegn_D_P3;
        internal decimal lacznaKwotaWyplaconegoZas_D_P4;
        #endregion


        /// <summary>
        /// Arguments come in block order A, B, C, D. Within block A, the surname and first name
        /// come before identifier type and identifier, while the assignments below use a different
        /// order. Callers must therefore follow the parameter list rather than the field list,
        /// since many neighbouring decimals would silently accept swapped values.
        /// </summary>
        public ZUS_RCA_Item(
        //--------
        string   parNazwisko                                , string   parImiepierwsze                        ,
        string   parTypIdentyfikatora_AP3                   , string   parIdentyfikator_AP4                   ,

        string   parKodTytuluUb_BP1                         ,         string   parKodPrzekroczenia_BP2                  ,
        string   parWymiarCzasuPracy_BP3                    ,         decimal  parPodstawaWymiaruSklUbER_BP4            ,
        decimal  parPodstawaWymiaruSklUbC_BP5               ,         decimal  parPodstawaWymiaruSklUbW_BP6             ,
        decimal  parKwotaSkladkaUbEUb_BP7                   ,         decimal  parKwotaSkladkaUbRUb_BP8                 ,
        decimal  parKwotaSkladkaUbCUb_BP9                   ,         decimal  parKwotaSkladkaUbWUb_BP10                ,
        decimal  parKwotaSkladkaUbEPl_BP11                  ,         decimal  parKwotaSkladkaUbRPl_BP12                ,
        decimal  parKwotaSkladkaUbCPl_BP13                  ,         decimal  parKwotaSkladkaUbWPl_BP14                ,
        decimal  parKwotaSkladkaUbEBp_BP15                  ,         decimal  parKwotaSkladkaUbRBp_BP16                ,
        decimal  parKwotaSkladkaUbCBp_BP17                  ,         decimal  parKwotaSkladkaUbWBp_BP18                ,
        decimal  parKwotaSkladkaUbEPF_BP19                  ,         decimal  parKwotaSkladkaUbRPF_BP20                ,
        decimal  parKwotaSkladkaUbCPF_BP21                  ,         decimal  parKwotaSkladkaUbWPF_BP22                ,
        decimal  parKwotaSkladkaUbEFK_BP23                  ,         decimal  parKwotaSkladkaUbRFK_BP24                ,
        decimal  parKwotaSkladkaUbCFK_BP25                  ,         decimal  parKwotaSkladkaUbWFK_BP26                ,
        decimal  parKwotaObnizeniaPodstWym_BP27             ,         decimal  parLacznaKwotaSkladek_BP28               ,

        decimal  parPodstawaWymiaruSklUbZ_CP1               ,          decimal parKwotaNaleznejSkladkiPl_CP2             ,
        decimal  parKwotaNaleznejSkladkiBp_CP3              ,          decimal parKwotaNaleznejSkladkiUb_CP4             ,
        decimal  parKwotaNaleznejSkladkiFK_CP5              ,          
        decimal  parKwotaWyplaconegoZasRodz_DP1             ,          decimal parKwotaWyplaconegoZasWych_DP2            ,
        decimal  parKwotaWyplaconegoZasPielegn_DP3          ,          decimal parLacznaKwotaWyplaconegoZas_DP4 
        
        )

        {
            // pesel, nip, the document fields and the birth date of the base class are not set
            // here and keep their default values. RCA_III reads only surname, first name,
            // identifier type and identifier for block A.
            typIdentyfikatora               = parTypIdentyfikatora_AP3                 ;
            identyfikator                   = parIdentyfikator_AP4                     ;
            nazwisko                        = parNazwisko                               ;
            imiePierwsze                    = parImiepierwsze                           ;

            // Strings are stored as given, without trimming or null checks. The parsing helpers in
            // FormularzZUS trim the parts they return when block B is built.
            kodTytuluUb_B_P1                = parKodTytuluUb_BP1                       ;
            kodPrzekroczenia_B_P2           = parKodPrzekroczenia_BP2                  ;
            wymiarCzasuPracy_B_P3           = parWymiarCzasuPracy_BP3                  ;
            podstawaWymiaruSklUbER_B_P4     = parPodstawaWymiaruSklUbER_BP4            ;
            podstawaWymiaruSklUbC_B_P5      = parPodstawaWymiaruSklUbC_BP5             ;
            podstawaWymiaruSklUbW_B_P6      = parPodstawaWymiaruSklUbW_BP6             ;
            kwotaSkladkaUbEUb_B_P7          = parKwotaSkladkaUbEUb_BP7                 ;
            kwotaSkladkaUbRUb_B_P8          = parKwotaSkladkaUbRUb_BP8                 ;
            kwotaSkladkaUbCUb_B_P9          = parKwotaSkladkaUbCUb_BP9                 ;
            kwotaSkladkaUbWUb_B_P10         = parKwotaSkladkaUbWUb_BP10                ;
            kwotaSkladkaUbEPl_B_P11         = parKwotaSkladkaUbEPl_BP11                ;
            kwotaSkladkaUbRPl_B_P12         = parKwotaSkladkaUbRPl_BP12                ;
            kwotaSkladkaUbCPl_B_P13         = parKwotaSkladkaUbCPl_BP13                ;
            kwotaSkladkaUbWPl_B_P14         = parKwotaSkladkaUbWPl_BP14                ;
            kwotaSkladkaUbEBp_B_P15         = parKwotaSkladkaUbEBp_BP15                ;
            kwotaSkladkaUbRBp_B_P16         = parKwotaSkladkaUbRBp_BP16                ;
            kwotaSkladkaUbCBp_B_P17         = parKwotaSkladkaUbCBp_BP17                ;
            kwotaSkladkaUbWBp_B_P18         = parKwotaSkladkaUbWBp_BP18                ;
            kwotaSkladkaUbEPF_B_P19         = parKwotaSkladkaUbEPF_BP19                ;
            kwotaSkladkaUbRPF_B_P20         = parKwotaSkladkaUbRPF_BP20                ;
            kwotaSkladkaUbCPF_B_P21         = parKwotaSkladkaUbCPF_BP21                ;
            kwotaSkladkaUbWPF_B_P22         = parKwotaSkladkaUbWPF_BP22                ;
            kwotaSkladkaUbEFK_B_P23         = parKwotaSkladkaUbEFK_BP23                ;
            kwotaSkladkaUbRFK_B_P24         = parKwotaSkladkaUbRFK_BP24                ;
            kwotaSkladkaUbCFK_B_P25         = parKwotaSkladkaUbCFK_BP25                ;
            kwotaSkladkaUbWFK_B_P26         = parKwotaSkladkaUbWFK_BP26                ;
            kwotaObnizeniaPodstWym_B_P27    = parKwotaObnizeniaPodstWym_BP27           ;
            lacznaKwotaSkladek_B_P28        = parLacznaKwotaSkladek_BP28               ;

            // Decimals are copied unchanged, including zero. Whether a zero is written depends on
            // the block: always for B, never for C.
            podstawaWymiaruSklUbZ_C_P1      = parPodstawaWymiaruSklUbZ_CP1             ;
            kwotaNaleznejSkladki_Pl_C_P2    = parKwotaNaleznejSkladkiPl_CP2            ;
            kwotaNaleznejSkladki_Bp_C_P3    = parKwotaNaleznejSkladkiBp_CP3            ;
            kwotaNaleznejSkladki_Ub_C_P4    = parKwotaNaleznejSkladkiUb_CP4            ;
            kwotaNaleznejSkladki_FK_C_P5    = parKwotaNaleznejSkladkiFK_CP5            ;
            kwotaWyplaconegoZasRodz_D_P1    = parKwotaWyplaconegoZasRodz_DP1           ;
            kwotaWyplaconegoZasWych_D_P2    = parKwotaWyplaconegoZasWych_DP2           ;
            kwotaWyplaconegoZasPielegn_D_P3 = parKwotaWyplaconegoZasPielegn_DP3        ; 
            lacznaKwotaWyplaconegoZas_D_P4  = parLacznaKwotaWyplaconegoZas_DP4         ;
        }
    }
}
