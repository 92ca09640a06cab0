namespace Wireless_Settings_DIALOG2.Properties
{
    using System.Resources;

    /// <summary>
    /// 文字列リソース (Resources.resx) を参照するためのクラス
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Wireless_Settings_DIALOG2.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string String_cau_sw_err
        {
            get { return ResourceManager.GetString("String_cau_sw_err"); }
        }

        internal static string String_cau_sw_off
        {
            get { return ResourceManager.GetString("String_cau_sw_off"); }
        }

        internal static string String_err_BtMngStartFail
        {
            get { return ResourceManager.GetString("String_err_BtMngStartFail"); }
        }

        internal static string String_err_DeviceDisabled
        {
            get { return ResourceManager.GetString("String_err_DeviceDisabled"); }
        }

        internal static string String_err_GetInfoFail
        {
            get { return ResourceManager.GetString("String_err_GetInfoFail"); }
        }

        internal static string String_err_Get_Reboot
        {
            get { return ResourceManager.GetString("String_err_Get_Reboot"); }
        }

        internal static string String_err_NoSupport
        {
            get { return ResourceManager.GetString("String_err_NoSupport"); }
        }

        internal static string String_err_OSVersion
        {
            get { return ResourceManager.GetString("String_err_OSVersion"); }
        }

        internal static string String_err_SetDevFail
        {
            get { return ResourceManager.GetString("String_err_SetDevFail"); }
        }

        internal static string String_err_Set_Reboot
        {
            get { return ResourceManager.GetString("String_err_Set_Reboot"); }
        }

        internal static string String_err_WlanModeLack
        {
            get { return ResourceManager.GetString("String_err_WlanModeLack"); }
        }
    }
}
