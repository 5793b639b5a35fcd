/*
 * Groups byte code values into nested static classes, one per kind of setting, so callers can
 * compare bytes against named values instead of raw literals.
 */
namespace Selvaren.Model
{
    /// <summary>
    /// These are constant defines.
    /// These defines comprise the valid values.
    /// </summary>
    public static class ConstDefines
    {
        public static class UserRole
        {
            /// <summary>
            /// UserRole values are static fields rather than const, so unlike the other groups they
            /// are read at run time and cannot serve as case labels or attribute arguments.
            /// </summary>
            public static byte NormalUser = 0x00; //00000000
            public static byte AdminUser = 0x02; //00000010
        }

        public static class Attib
        {
            /// <summary>
            /// Attib and Unit codes are the ASCII byte of a character, so Normal here is 78 and
            /// None is the space character, 32.
            /// </summary>
            public const byte Normal = (byte)'N';
            public const byte Blank = (byte)'B';
            public const byte Empty = (byte)'E';
            public const byte None = (byte)' ';
        }

        public static class CurrencyType
        {
            public const byte Rial = 4;
            public const byte Toman = 3;
        }

        public static class FontSize
        {
            public const byte Large = 1;
            public const byte Normal = 0;
        }

        public static class InvoiceType
        {
            public const byte Sale = 0;
            public const byte Reject = 1;
        }

        public static class ResetInvoiceNumber
        {
            public const byte Manual = 0;
            public const byte Auto = 1;
        }

        public static class Unit
        {
            public const byte Weight = (byte)'W';
            public const byte Quantity = (byte)'Q';
            public const byte Auto = (byte)'A';
            public const byte None = (byte)' ';
        }
    }
}
