/*
 * Holds the program's settings in static fields and moves them to and from an INI-style file
 * beside the executable, reading each key through GetPrivateProfileString and writing through
 * WritePrivateProfileString. init must run first: it builds the hotkey slots, loads the file, then
 * clears the installed and use flags of any browser whose executable path was not resolved.
 * loadFromCfgFile gives each key its own fallback value and resolves the browser paths before it
 * picks the default browser, because that choice reads the installed flags. saveToCfgFile writes
 * the settings back in text forms the loader accepts, while the smaller helpers each write one key
 * and create the file if it is missing.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.IO;
using XMUtils.Utils;
using velveTo.Extentions;
using velveTo.Entities;
using velveTo.Enum;
namespace velveTo.Public
{
    /// <summary>
    /// Every member is static, so all callers share one set of settings for the whole process.
    /// </summary>
    class Configuration
    {
        static private int currentVersion = 301;
        public static int getCurrentVersion() { return currentVersion; }

        public static bool useHotKey = true;
        /// <summary>
        /// The first Used_HotNumberKey slots hold user-assigned actions stored as keys
        /// Hotkey1..HotkeyN, and the four extra slots at the end get fixed actions from init and
        /// are never written to the file. With N = 6 the array has 10 slots: user keys at 0–5 and
        /// the fixed actions at 6–9. Every slot is null until init fills it.
        /// </summary>
        public static Hotkey[] hotkeys = new Hotkey[MultiUtils.Used_HotNumberKey + 4];
        
        public static bool sortItem = true;
        public static int maxSnapThreads = 3;
        public static int LoadSiteMaxTime = 7;
        public static int Max_RssItemsToSave = 500;
        //ie
        public static bool ieInstalled = false;
        /// <summary>
        /// loadFromCfgFile defaults this to true when the key is missing, and init then forces it
        /// to false when no IE path was found.
        /// </summary>
        public static bool useIE = false;
        public static bool autoLoadIE = false;
        public static string IEExePath = null;
        
        //firefox
        public static bool firefoxInstalled=false;
        public static bool useFirefox = false;
        public static bool autoLoadFF = false;
        public static bool hideFFAlert = false;
        public static string FFExePath = null;

        //chrome
        public static bool chromeInstalled = false;
        public static bool useChrome = false;
        public static bool autoLoadChrome = false;
        public static string chromeExePath = null;

        //using remote
        public static bool useRemote = true;
        /// <summary>
        /// Stays null if no config file exists, because the loader returns before it reaches the
        /// DEFAULT_Server_URL fallback.
        /// </summary>
        public static string serverUrl = null;
        public static bool autoLoadRemote = false;

        //login
        public static string lastUser = null;

        public static bool autoLogin = false;
        /// <summary>
        /// Keeps the enum's zero value when there is no config file, since loadFromCfgFile returns
        /// before the activeBrowser step.
        /// </summary>
        public static Browser_type myDefaultBrowser;

        //language
        public static string language = null;

        //search engine
        public static string searchEngine = null;

        /// <summary>
        /// Like myDefaultBrowser, this keeps the enum's zero value until a config file is loaded.
        /// </summary>
        public static Msg_Send_Type msgSendType;

        public static bool openFileAfterExport = true;

        public static void init()
        {
            // Each user slot starts with an empty action, so a slot whose key is missing from the
            // file still holds a Hotkey object.
            for (int i = 0; i < MultiUtils.Used_HotNumberKey; i++)
            {
                hotkeys[i] = new Hotkey("");
            }
            hotkeys[MultiUtils.Used_HotNumberKey] = new Hotkey(HotkeyAction.new_note.ToString());
            hotkeys[MultiUtils.Used_HotNumberKey+1] = new Hotkey(HotkeyAction.volume_mute.ToString());
            hotkeys[MultiUtils.Used_HotNumberKey + 2] = new Hotkey(HotkeyAction.volume_up.ToString());
            hotkeys[MultiUtils.Used_HotNumberKey + 3] = new Hotkey(HotkeyAction.volume_down.ToString());
            // Must come after the slots are built, because the loader assigns hotkeys[i]._action
            // and a null slot would throw.
            loadFromCfgFile();
            //  ie exe path
            IEExePath = IEUtil.getExePath();
            // IE's path comes from IEUtil and not from the file, so this check runs even when no
            // config file exists.
            if (IEExePath == null)
            {
                ieInstalled = false;
                useIE = false;
            }
            else
            {
                ieInstalled = true;
            }

            // FFExePath is only set inside loadFromCfgFile, so with no config file it stays null
            // and Firefox counts as not installed and not used.
            if (FFExePath == null)
            {
                firefoxInstalled = false;
                useFirefox = false;
            }
            else
            {
                firefoxInstalled = true;
            }
            // Same rule as Firefox: a chrome path left null by the loader turns off both the
            // installed flag and the use flag.
            if (chromeExePath == null)
            {
                chromeInstalled = false;
                useChrome = false;
            }
            else
            {
                chromeInstalled = true;
            }
        }

        private static FileInfo getConfigFile()
        {
            // The file sits in the application's startup folder, so every read and write here goes
            // to the same path no matter what the working directory is.
            return new FileInfo(Application.StartupPath + "\\" + MultiUtils.CONFIG_FILE);

        }
        public static void loadFromCfgFile()
        {
            FileInfo configFileInfo = getConfigFile();
            // On a missing file every field keeps its declared initializer, and saveToCfgFile or
            // the set helpers create the file later.
            if (!configFileInfo.Exists) // not exists then return;
            {
                return;
            }
            // One buffer of MAX_PARA_LENGTH is reused for every key below, and the same length is
            // passed as the read limit.
            StringBuilder sb = new StringBuilder(MultiUtils.MAX_PARA_LENGTH);

            // language
            APIWrapper.GetPrivateProfileString("General", "language", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // A blank value leaves language as it was instead of replacing it with an empty
            // string; searchEngine below follows the same rule.
            if (sb.ToString().Trim() != "")
                language = sb.ToString().Trim();

            // search engine
            APIWrapper.GetPrivateProfileString("General", "searchEngine", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            if (sb.ToString().Trim() != "")
                searchEngine = sb.ToString().Trim();

            // use remote mode
            APIWrapper.GetPrivateProfileString("General", "useRemote", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // saveToCfgFile writes bools as "True" or "False", which lowercase to the case labels.
            // Any other text, including a missing key, falls to the default of true.
            switch (sb.ToString().ToLower())
            {
                case "true":
                    useRemote = true;
                    break;
                case "false":
                    useRemote = false;
                    break;
                default:
                    useRemote = true;
                    break;
            }

            // auto use IE
            APIWrapper.GetPrivateProfileString("Browser", "useIE", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // Like useRemote, an unrecognised value means true.
            switch (sb.ToString().ToLower())
            {
                case "true":
                    useIE = true;
                    break;
                case "false":
                    useIE = false;
                    break;
                default:
                    useIE = true;
                    break;
            }
            //  firefox
            APIWrapper.GetPrivateProfileString("Browser", "useFirefox", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);

            switch (sb.ToString().ToLower())
            {
                case "true":
                    useFirefox = true;
                    break;
                case "false":
                    useFirefox = false;
                    break;
                default:
                    useFirefox = true;
                    break;
            }

            // Only a value equal to "true" in any case turns the alert off; every other value
            // leaves it shown.
            APIWrapper.GetPrivateProfileString("Browser", "hideFFAlert", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            if (sb.ToString().ToLower() == "true")
                hideFFAlert = true;
            else
                hideFFAlert = false;

            //  chrome
            APIWrapper.GetPrivateProfileString("Browser", "useChrome", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);

            // Unlike the IE and Firefox keys, a missing or unrecognised value here means false.
            switch (sb.ToString().ToLower())
            {
                case "true":
                    useChrome = true;
                    break;
                case "false":
                    useChrome = false;
                    break;
                default:
                    useChrome = false;
                    break;
            }

            //  ie exe path
            IEExePath = IEUtil.getExePath();
            // ieInstalled has to be set here, before the activeBrowser step reads it. useIE is not
            // cleared here; init does that after the load returns.
            if (IEExePath == null)
            {
                ieInstalled = false;
            }
            else
            {
                ieInstalled = true;
            }

            // firefox
            APIWrapper.GetPrivateProfileString("Browser", "FFExePath", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // The stored Firefox path is trimmed and checked on disk. An empty value makes the
            // FileInfo constructor throw; the message is logged and exeFile stays null, so that
            // case also ends in the registry lookup below.
            if (sb.ToString().Trim() != null)
            {
                FFExePath = sb.ToString().Trim();
                //  check file validility
                FileInfo exeFile = null;
                try
                {
                    exeFile = new FileInfo(FFExePath);
                }
                catch (Exception e)
                {
                    Logger.log(e.Message);
                }
                // The stored path is dropped for the registry lookup when the file is gone, or
                // when FileInfo threw on a malformed path and left exeFile null.
                if (exeFile == null || !exeFile.Exists)
                {
                    FFExePath = FirefoxUtil.getExePathFromRegistry();
                }

            }


            // chrome
            APIWrapper.GetPrivateProfileString("Browser", "chromeExePath", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // Works like the Firefox block, except that the fallback is
            // ChromeUtil.getExePathForSystem. The catch sets the path to null, but the check below
            // then replaces it with the fallback's result.
            if (sb.ToString().Trim() != null)
            {
                chromeExePath = sb.ToString().Trim();
                //  check file validility
                FileInfo exeFile = null;
                try
                {
                    exeFile = new FileInfo(chromeExePath);
                }
                catch (Exception e)
                {
                    chromeExePath = null;
                    Logger.log(e.Message);
                }
                if (exeFile == null || !exeFile.Exists)
                {
                    chromeExePath = ChromeUtil.getExePathForSystem();
                }

            }
          

            // The installed flags follow the resolved paths, as init sets them, for the step below.
            firefoxInstalled = FFExePath != null;
            chromeInstalled = chromeExePath != null;

            //  default browser
            APIWrapper.GetPrivateProfileString("General", "activeBrowser", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // saveToCfgFile stores the enum name, so Browser_type.Firefox is written as "Firefox"
            // and read back as "firefox", which selects Firefox only if firefoxInstalled is true.
            // A saved "SysDefault", an unknown name or a browser that is not installed all give
            // SysDefault.
            switch (sb.ToString().ToLower())
            {
                case "ie":
                    if(ieInstalled)
                        myDefaultBrowser = Browser_type.IE;
                    else
                        myDefaultBrowser =Browser_type.SysDefault;
                    break;
                case "firefox":
                    if (!firefoxInstalled)
                        myDefaultBrowser = Browser_type.SysDefault;
                    else
                        myDefaultBrowser = Browser_type.Firefox;
                    break;
                case "chrome":
                    if (!chromeInstalled)
                        myDefaultBrowser = Browser_type.SysDefault;
                    else
                        myDefaultBrowser = Browser_type.Chrome;
                    break;
                default:
                    myDefaultBrowser = Browser_type.SysDefault;
                    break;
            }

            //startup
            APIWrapper.GetPrivateProfileString("Startup", "autoLoadIE", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // autoLoadIE defaults to true, while autoLoadFF and autoLoadRemote below default to
            // false.
            switch (sb.ToString().ToLower())
            {
                case "true":
                    autoLoadIE = true;
                    break;
                case "false":
                    autoLoadIE = false;
                    break;
                default:
                    autoLoadIE = true;
                    break;
            }

            APIWrapper.GetPrivateProfileString("Startup", "autoLoadFF", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            switch (sb.ToString().ToLower())
            {
                case "true":
                    autoLoadFF = true;
                    break;
                case "false":
                    autoLoadFF = false;
                    break;
                default:
                    autoLoadFF = false;
                    break;
            }

            APIWrapper.GetPrivateProfileString("Startup", "autoLoadRemote", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            switch (sb.ToString().ToLower())
            {
                case "true":
                    autoLoadRemote = true;
                    break;
                case "false":
                    autoLoadRemote = false;
                    break;
                default:
                    autoLoadRemote = false;
                    break;
            }

            //login
            APIWrapper.GetPrivateProfileString("Login", "lastuser", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // The name is taken as read after trimming, with no fallback value.
            lastUser = sb.ToString().Trim();

            APIWrapper.GetPrivateProfileString("Login", "autologin", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // Same text matching as the other bool keys; a missing value means no auto-login.
            switch (sb.ToString().ToLower())
            {
                case "true":
                    autoLogin = true;
                    break;
                case "false":
                    autoLogin = false;
                    break;
                default:
                    autoLogin = false;
                    break;
            }

            APIWrapper.GetPrivateProfileString("Message", "msgSendType", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // Only "enter", "ctrl+enter" and "ctrl+s" (or "ctrl_enter" and "ctrl_s", as
            // saveToCfgFile writes them) are recognised, in any case and with surrounding spaces
            // trimmed. Every other value means Enter.
            switch (sb.ToString().Trim().ToLower())
            {
                case "enter":
                    msgSendType = Msg_Send_Type.Enter;
                    break;
                case "ctrl+enter":
                case "ctrl_enter":
                    msgSendType = Msg_Send_Type.Ctrl_Enter;
                    break;
                case "ctrl+s":
                case "ctrl_s":
                    msgSendType = Msg_Send_Type.Ctrl_S;
                    break;
                default:
                    msgSendType = Msg_Send_Type.Enter;
                    break;
            }

            //advanced
            APIWrapper.GetPrivateProfileString("Advanced", "serverUrl", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // A blank value gives the built-in default URL, so after a load with the file present
            // serverUrl is never blank.
            if (sb.ToString().Trim() == "")
            {
                serverUrl = MultiUtils.DEFAULT_Server_URL;
            }
            else
            {
                serverUrl = sb.ToString().Trim();
            }

            // hot key
            APIWrapper.GetPrivateProfileString("Advanced", "useHotkey", null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
            // Hotkeys stay enabled unless the file says "false".
            switch (sb.ToString().ToLower())
            {
                case "true":
                    useHotKey = true;
                    break;
                case "false":
                    useHotKey = false;
                    break;
                default:
                    useHotKey = true;
                    break;
            }
            // Key names are one-based and slots are zero-based, so slot 0 is read from Hotkey1.
            // The loop only replaces the action text of objects that init created.
            for (int i = 0; i < MultiUtils.Used_HotNumberKey; i++)
            {
                APIWrapper.GetPrivateProfileString("Advanced", "Hotkey" + (i + 1).ToString(), null, sb, MultiUtils.MAX_PARA_LENGTH, configFileInfo.FullName);
                hotkeys[i]._action = sb.ToString();
            }
           
        }

        /// <summary>
        /// Writes every setting that the loader reads except lastuser, which only saveLastUser
        /// writes.
        /// </summary>
        public static void saveToCfgFile()
        {
            FileInfo configFileInfo = getConfigFile();
            if (!configFileInfo.Exists) // not exists then create one
            {
                // Create returns an open FileStream, and it is closed at once so the file is not
                // held open during the profile writes that follow.
                configFileInfo.Create().Close();
            }

            // A null language or search engine is skipped, so the value already in the file stays.
            if (language != null)
            {
                APIWrapper.WritePrivateProfileString("General", "language", language, configFileInfo.FullName);
            }

            if (searchEngine != null)
            {
                APIWrapper.WritePrivateProfileString("General", "searchEngine", searchEngine, configFileInfo.FullName);
            }

            // bool.ToString gives "True" or "False", which the loader lowercases before it
            // compares.
            APIWrapper.WritePrivateProfileString("Login", "autologin", autoLogin.ToString(), configFileInfo.FullName);
            APIWrapper.WritePrivateProfileString("General", "useRemote", useRemote.ToString(), configFileInfo.FullName);

            APIWrapper.WritePrivateProfileString("Browser", "useIE", useIE.ToString(), configFileInfo.FullName);
            APIWrapper.WritePrivateProfileString("Browser", "useFirefox", useFirefox.ToString(), configFileInfo.FullName);
            APIWrapper.WritePrivateProfileString("Browser", "useChrome", useChrome.ToString(), configFileInfo.FullName);
            APIWrapper.WritePrivateProfileString("Browser", "hideFFAlert", hideFFAlert.ToString(), configFileInfo.FullName);
            APIWrapper.WritePrivateProfileString("Browser", "FFExePath", FFExePath, configFileInfo.FullName);
            APIWrapper.WritePrivateProfileString("Browser", "chromeExePath", chromeExePath, configFileInfo.FullName);
            APIWrapper.WritePrivateProfileString("Startup", "autoLoadIE", autoLoadIE.ToString(), configFileInfo.FullName);
            APIWrapper.WritePrivateProfileString("Startup", "autoLoadFF", autoLoadFF.ToString(), configFileInfo.FullName);
            APIWrapper.WritePrivateProfileString("Startup", "autoLoadRemote", autoLoadRemote.ToString(), configFileInfo.FullName);
            // The enum name is stored here, and the loader's activeBrowser switch maps it back to
            // the enum.
            APIWrapper.WritePrivateProfileString("General", "activeBrowser", myDefaultBrowser.ToString(), configFileInfo.FullName);
            APIWrapper.WritePrivateProfileString("Advanced", "serverUrl", serverUrl, configFileInfo.FullName);
            // The enum name is stored, such as "Ctrl_Enter", which the loader matches after
            // lowercasing.
            APIWrapper.WritePrivateProfileString("Message", "msgSendType", msgSendType.ToString(), configFileInfo.FullName);

            APIWrapper.WritePrivateProfileString("Advanced", "useHotkey", useHotKey.ToString(), configFileInfo.FullName);
            // Only the user-assigned slots are saved; the four fixed slots are rebuilt by init on
            // every start.
            for (int i = 0; i < MultiUtils.Used_HotNumberKey; i++)
            {
                APIWrapper.WritePrivateProfileString("Advanced", "Hotkey" + (i+1).ToString(), hotkeys[i]._action, configFileInfo.FullName);
            }
        }


        /// <summary>
        /// Writes only the file and leaves the lastUser field unchanged, so the new name appears in
        /// memory after the next loadFromCfgFile.
        /// </summary>
        public static void saveLastUser(string username)
        {
            FileInfo configFileInfo = getConfigFile();
            if (!configFileInfo.Exists) // not exists then create one
            {
                configFileInfo.Create().Close();
            }

            APIWrapper.WritePrivateProfileString("Login", "lastuser", username, configFileInfo.FullName);
        }

        /// <summary>
        /// Unlike the other helpers, this one updates the in-memory field as well as the file.
        /// </summary>
        public static void setAutoLogin(bool autoLogin)
        {
            // The class name is needed because the parameter hides the static field of the same
            // name.
            Configuration.autoLogin = autoLogin;
            FileInfo configFileInfo = getConfigFile();
            if (!configFileInfo.Exists) // not exists then create one
            {
                configFileInfo.Create().Close();
            }

            APIWrapper.WritePrivateProfileString("Login", "autologin", autoLogin.ToString(), configFileInfo.FullName);
        }

        /// <summary>
        /// Only the file changes; the language field keeps its old value until loadFromCfgFile runs
        /// again.
        /// </summary>
        public static void setLanguage(String language_name)
        {
            FileInfo configFileInfo = getConfigFile();
            if (!configFileInfo.Exists) // not exists then create one
            {
                configFileInfo.Create().Close();
            }

            APIWrapper.WritePrivateProfileString("General", "language", language_name, configFileInfo.FullName);
        }

    }
}
