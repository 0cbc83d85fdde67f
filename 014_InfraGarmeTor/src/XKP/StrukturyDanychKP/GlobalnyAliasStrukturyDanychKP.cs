// Pliki GarmeTor.dll piszą StrukturyDanychKP.X mając tylko "using Infra.GarmeTor.XKP;" (także spoza
// przestrzeni Infra.GarmeTor.XKP); dyrektywa using nie wnosi przestrzeni zagnieżdżonych, więc nazwa
// StrukturyDanychKP jest tu aliasem tej przestrzeni dla całego zestawu.
global using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;
