/*
 * Gathers process-wide constants: size limits, two message frame strings and the byte command
 * codes of the network protocol. It also holds one shared weight unit setting and the running
 * library's name and version, read by reflection. The constants need no setup, while
 * ActiveWeightUnit keeps WeightUnit's default value until something assigns it.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Selvaren.Model
{
    public class Global
    {
        public const Int32 MAX_BARCODE_NUM = 20;
        public const Int32 MAX_NAME_LENGTH = 30;
        public const Int32 MAX_USER_COUNT = 4; // God User(admin), Product User, Sell User, Budget User
        public const Int32 PLU_In_Sector = 5;
        public const Int32 HEDER_FOOTER_LENGTH = 32;
        public const Int32 WORKSTAION_TIMEOUT = 20; // 20 seconds

        public const Int32 ACCEPTABLE_DROP_COUNT = 3;

        /// <summary>
        /// Start_Bytes and End_Bytes are strings of three and two characters, not byte arrays.
        /// </summary>
        public const string Start_Bytes = "@#@";
        public const string End_Bytes = "##";

        public static class NetCommands
        {
            /// <summary>
            /// Each code in NetCommands is distinct, so one received byte maps to at most one
            /// command.
            /// </summary>
            public const byte Net_Cmd_Update_PLU = 100;
            public const byte Net_Cmd_Update_PLU_Last = 116;
            public const byte Net_Cmd_Update_All_PLU = 101;
            public const byte Net_Cmd_Update_All_PLU_Last = 114;
            public const byte Net_Cmd_Online_Factor = 102;
            public const byte Net_Cmd_System_Setting = 103;
            public const byte Net_Cmd_Printer_Setting = 104;
            public const byte Net_Cmd_Update_User_List = 105;
            public const byte Net_Cmd_Get_PLU_List = 106;
            public const byte Net_Cmd_Get_PLU_List_Completed = 107;
            public const byte Net_Cmd_Get_Invoice_List = 108;
            public const byte Net_Cmd_Update_Memory_Map = 109;
            public const byte Net_Cmd_Enable_Memory_Map = 110;
            public const byte Net_Cmd_No_New_Invoice = 58;    //0x3A
            /// <summary>
            /// A character literal gives its ASCII value, so '7' is 55 and the PLU list Start, Next
            /// and Repeat codes run 55, 56 and 57, while '&lt;' is 60 and gives 60, 61 and 62 for
            /// the factor sequence.
            /// </summary>
            public const byte Net_Cmd_Start_PLU_List = (byte)'7';
            public const byte Net_Cmd_Next_PLU_List = 56;
            public const byte Net_Cmd_Repeat_PLU_List = 57;
            public const byte Net_Cmd_Start_Factor = (byte)'<';
            public const byte Net_Cmd_Next_Factor = 61;
            public const byte Net_Cmd_Repeat_Factor = 62;
            public const byte Net_Cmd_Software_Version = 0x44;    //68
            public const byte Net_Cmd_Daily_Report_Total = 67;
            public const byte Net_Cmd_Daily_Report_Start = 65;
            public const byte Net_Cmd_Daily_Report_Next = 69;
            public const byte Net_Cmd_Daily_Report = 70;
            public const byte Net_Cmd_Daily_Report_Completed = 71;
            public const byte Net_Cmd_Daily_Report_Z_Start = 66;
            public const byte Net_Cmd_Daily_Report_Z_Next = 72;
            public const byte Net_Cmd_Validate_Permission = 73;    //0x49
            public const byte Net_Cmd_Send_Message = 74;    //0x4A
            public const byte Net_Cmd_Invoice_List_Completed = 111;
            public const byte Net_Cmd_Message = 112;
            public const byte Net_Cmd_Ping = 113;
            public const byte Net_Cmd_Update_PLU_Completed = 115;
            public const byte Net_Cmd_Invoice_Request = 117;
            public const byte Net_Cmd_Update_Date_Time = 118;

            public const byte Net_Cmd_Silent_Ping = 50;         //New Silent Ping from server 0x32
            public const byte Net_Cmd_Silent_Ping_OK = 53;      //New client response to SPing 0x35
            public const byte Net_Cmd_Data_Pack_OK = 51;        //System acknowledge a correct data pack
            public const byte Net_Cmd_Data_Pack_Failed = 52;    //System return it back because it anys failed in CRC check
            public const byte Net_Reset_Invoice_No = 49;  
        }

        /// <summary>
        /// Being static, this one value is shared by every caller in the process, and the accessors
        /// add no locking or validation.
        /// </summary>
        private static WeightUnit _activeWeightUnit;
        public static WeightUnit ActiveWeightUnit
        {
            get { return _activeWeightUnit; }
            set { _activeWeightUnit = value; }
        }

        public static string DllName
        {
            get
            {
                // GetExecutingAssembly returns the assembly that contains this code, so this gives
                // the model library's name rather than the host program's, and it is read again on
                // each access.
                return Assembly.GetExecutingAssembly().GetName().Name;
            }
        }

        public static string DllVersion
        {
            get
            {
                // Version.ToString prints only the components the version defines, joined by dots.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

    }



}
