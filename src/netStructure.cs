/*
 * Holds models that are sent over a network link. The settings object turns itself into a command
 * string: a one-character command code, then each setting in a fixed order, each in square
 * brackets. A receiver must read the fields in that same order. The user object keeps a name of
 * capped length beside its password and role.
 */
using System.Text;

namespace Selvaren.Model
{
    public class netSystemSetting
    {
        //CommandString
        //[g][ GorfehName ][ WorkstationNumber ][ AutoLogin ][ Beep ][ Tax ][ TaxAmount ][ AutoManualInvoiceReset ][ Currency]
        //[g][1][55][True][True][True][10][3][0]
        public string GetCommandString()
        {
            StringBuilder SBCommand = new StringBuilder();
            // The enum value is cast to char, so this first bracket holds one character, such as
            // g, not a number.
            SBCommand.AppendFormat("[{0}]", (char)Global.NetCommands.Net_Cmd_System_Setting);
            SBCommand.AppendFormat("[{0}]", GorfehName);
            SBCommand.AppendFormat("[{0}]", WorkstationNumber.ToString());
            // bool values are written as True or False, as in the sample above.
            SBCommand.AppendFormat("[{0}]", AutoLogin);
            SBCommand.AppendFormat("[{0}]", Beep);
            SBCommand.AppendFormat("[{0}]", Tax);
            SBCommand.AppendFormat("[{0}]", TaxAmount.ToString());
            SBCommand.AppendFormat("[{0}]", AutoManualInvoiceReset.ToString());
            SBCommand.AppendFormat("[{0}]", Currency.ToString());
            return SBCommand.ToString();
        }
        public string GorfehName { get; set; }
        public int WorkstationNumber { get; set; }
        public bool AutoLogin { get; set; }
        public bool Beep { get; set; }
        public bool Tax { get; set; }
        public byte TaxAmount { get; set; }
        public byte AutoManualInvoiceReset { get; set; }
        public byte Currency { get; set; }

    }
    public class netUser
    {
        private string _UserName;
        public string UserName
        {
            get { return _UserName; }
            set
            {
                // A name at or over the limit keeps limit minus one characters; with a limit of
                // 20, a 20-character name keeps 19. A null value throws here.
                if (value.Length >= Global.MAX_NAME_LENGTH)
                {
                    _UserName = value.Substring(0, Global.MAX_NAME_LENGTH - 1);
                    return;
                }
                _UserName = value;
            }
        }

        public string Password { get; set; }
        public byte Role { get; set; }
    }
}
