/*
 * Holds fixed strings built from one repeated character, '#', 'U' or 'X', each as long as the
 * number in its name, plus one date-shaped pattern. Longer constants are joined from shorter ones
 * with +, which C# folds into a single literal at compile time, so no code runs to build them.
 * There is no state and no call order; callers read the values directly.
 */
using System;

namespace Faktura.Const
{
    /// <summary>
    /// Every member is a const, so its value is copied into each assembly that uses it, and
    /// changing one means rebuilding those assemblies too.
    /// </summary>
    public class DataFormat
    {
        #region Dodatkowe formaty

        /// <summary>
        /// Each N constant is made of '#' characters, as many as the number in its name.
        /// </summary>
        public const String N1 = "#";
        public const String N2 = "##";
        public const String N3 = "###";
        public const String N4 = "####";
        public const String N5 = "#####";
        public const String N6 = "######";
        public const String N7 = "#######";
        public const String N8 = "########";
        public const String N9 = "#########";
        public const String N10 = "##########";
        /// <summary>
        /// Two N10 values joined give twenty '#' characters.
        /// </summary>
        public const String N20 = N10 + N10;

        /// <summary>
        /// Two groups of two '#' and one group of four, separated by '/', give ten characters in
        /// total.
        /// </summary>
        public const String Date = "##/##/####";

        #endregion

        /// <summary>
        /// The U constants repeat 'U' in the same way, and a name's number always equals the
        /// string's length.
        /// </summary>
        public const String U1 = "U";
        public const String U2 = "UU";
        public const String U3 = "UUU";
        public const String U4 = "UUUU";
        public const String U5 = "UUUUU";
        public const String U6 = "UUUUUU";
        public const String U7 = "UUUUUUU";
        public const String U8 = "UUUUUUUU";
        public const String U9 = "UUUUUUUUU";
        public const String U10 = "UUUUUUUUUU";
        /// <summary>
        /// From here each value is a sum of shorter ones, for example U12 = U10 (10) + U2 (2) = 12
        /// characters, so editing a base constant changes every constant built on it.
        /// </summary>
        public const String U12 = U10 + U2;
        public const String U13 = U10 + U3;
        public const String U14 = U10 + U4;
        public const String U15 = U10 + U5;
        public const String U20 = U10 + U10;
        public const String U23 = U20 + U3;
        public const String U25 = U20 + U5;
        public const String U30 = U20 + U10;
        public const String U35 = U30 + U5;
        public const String U40 = U20 + U20;
        public const String U50 = U40 + U10;

        /// <summary>
        /// The A constants repeat 'X' and keep the same rule that the name's number is the length.
        /// </summary>
        public const String A1 = "X";
        public const String A2 = "XX";
        public const String A3 = "XXX";
        public const String A4 = "XXXX";
        public const String A5 = "XXXXX";
        public const String A6 = "XXXXXX";
        public const String A7 = "XXXXXXX";
        public const String A8 = "XXXXXXXX";
        public const String A9 = "XXXXXXXXX";
        public const String A10 = "XXXXXXXXXX";
        /// <summary>
        /// A11 to A18 each add A1 to A8 onto A10.
        /// </summary>
        public const String A11 = A10 + A1;
        public const String A12 = A10 + A2;
        public const String A13 = A10 + A3;
        public const String A14 = A10 + A4;
        public const String A15 = A10 + A5;
        public const String A16 = A10 + A6;
        public const String A17 = A10 + A7;
        public const String A18 = A10 + A8;
        public const String A20 = A10 + A10;
        public const String A21 = A20 + A1;
        public const String A22 = A20 + A2;
        public const String A23 = A20 + A3;
        public const String A24 = A20 + A4;
        public const String A25 = A20 + A5;
        public const String A26 = A20 + A6;
        public const String A28 = A20 + A8;
        public const String A29 = A20 + A9;
        public const String A30 = A20 + A10;
        public const String A31 = A30 + A1;
        public const String A32 = A30 + A2;
        public const String A33 = A30 + A3;
        public const String A35 = A30 + A5;
        public const String A36 = A30 + A6;
        public const String A39 = A30 + A9;
        public const String A40 = A30 + A10;
        public const String A42 = A40 + A2;
        public const String A45 = A40 + A5;
        public const String A46 = A40 + A6;
        public const String A48 = A40 + A8;
        public const String A50 = A40 + A10;
        public const String A55 = A50 + A5;
        public const String A56 = A50 + A6;
        public const String A60 = A50 + A10;
        public const String A61 = A60 + A1;
        public const String A62 = A60 + A2;
        public const String A68 = A60 + A8;
        public const String A70 = A60 + A10;
        public const String A71 = A70 + A1;
        public const String A74 = A70 + A4;
        public const String A78 = A70 + A8;
        public const String A79 = A70 + A9;
        public const String A80 = A70 + A10;
        public const String A90 = A80 + A10;
        public const String A93 = A90 + A3;
        public const String A96 = A90 + A6;
        public const String A100 = A90 + A10;
        /// <summary>
        /// Above 100 the parts are mixed, for example A120 = A100 + A20 = 120 and A150 = A100 + A50
        /// = 150.
        /// </summary>
        public const String A120 = A100 + A20;
        public const String A123 = A120 + A3;
        public const String A128 = A120 + A8;
        public const String A130 = A120 + A10;
        public const String A150 = A100 + A50;
        public const String A180 = A150 + A30;
        public const String A200 = A100 + A100;
        public const String A240 = A200 + A40;
        public const String A250 = A200 + A50;
        public const String A255 = A250 + A5;
        public const String A260 = A250 + A10;
        public const String A270 = A250 + A20;
        public const String A272 = A270 + A2;
        public const String A300 = A200 + A100;
        public const String A400 = A300 + A100;
        public const String A450 = A400 + A50;
        public const String A500 = A400 + A100;
        public const String A510 = A500 + A10;
        /// <summary>
        /// A512 = A500 + A12 = 512, and it is then doubled into A1024 and A2048.
        /// </summary>
        public const String A512 = A500 + A12;
        public const String A1024 = A512 + A512;
        /// <summary>
        /// Four A500 terms give 2000 characters.
        /// </summary>
        public const String A2000 = A500 + A500 + A500 + A500;
        public const String A2048 = A1024 + A1024;
        /// <summary>
        /// The parts add up as 2000 + 500 + 500 + 100 = 3100 characters.
        /// </summary>
        public const String A3100 = A2000 + A500 + A500 + A100;
        public const String A4000 = A2000 + A2000;
        /// <summary>
        /// A4000 (two A2000, so 4000) plus A500 gives 4500, the longest constant in the class.
        /// </summary>
        public const String A4500 = A4000 + A500;
    }
}
