/*
 * Stores one password in a per-user registry value, encoded with a key taken from the machine's
 * MAC address, and reads it back decoded with the same key. The key is computed once when the
 * class is first used and is shared by saving and reading. Clearing overwrites the stored value
 * instead of deleting it.
 */
using System;
using Microsoft.Win32;
using XMUtils.Utils;

namespace velveTo.Helper
{
    public class PasswordHelper
    {
        /// <summary>
        /// Static initializer, so the MAC address is read once and the same value is passed to both
        /// Encode and Decode.
        /// </summary>
        static String key = NetHelper.GetMacAddress();
        public static void savePasswd(String passwd)
        {                        
            String passwd_enc = EncryptHelper.Encode(passwd, key);
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey("Software\\dorbevo\\config");
            rkey.SetValue("salt", passwd_enc);
            rkey.Close();
        }

        public static String getPasswd()
        {
            RegistryKey rkey = Registry.CurrentUser.OpenSubKey("Software\\dorbevo\\config", true);
            // A missing key or value reads as empty, which callers treat as no saved password.
            if (rkey == null)
                return "";
            String passwd = (String)rkey.GetValue("salt", "");
            rkey.Close();

            // An empty stored value skips Decode entirely and returns empty.
            if(passwd != "")
            {
                String passwd_real = EncryptHelper.Decode(passwd, key);
                return passwd_real;
            }
            else
                return "";
        }

        public static void clearPasswd()
        {
            savePasswd("");
        }


    }
}
