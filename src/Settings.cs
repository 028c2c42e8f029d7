/*
 * Three per-user settings classes built on ApplicationSettingsBase: IndexSettings holds a flag and
 * a module value, and two classes hold module settings. Each property reads and writes the base
 * indexer under a key equal to its own name, and the DefaultSettingValue attribute supplies the
 * value until a user value is stored. Changed values are persisted only after Save is called on
 * the instance. RegModSettings and ExhibitorModSettings share property names but differ in
 * defaults, such as an .mdb versus an .xls database name and empty credentials in the exhibitor
 * class.
 */
using System.Configuration;

namespace VisitorManagementSystem
{
    public sealed class IndexSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// The string default "false" is converted to bool when first read, which the cast in the
        /// getter relies on.
        /// </summary>
        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("false")]
        public bool rememberMyAnswer
        {
            get
            {
                // The indexer key must match the property name exactly; any other string would not
                // find the setting.
                return ((bool)(this["rememberMyAnswer"]));
            }
            set
            {
                this["rememberMyAnswer"] = value;
            }
        }

        /// <summary>
        /// The default "1" is converted to MyAppSettings.MyModule through that type's conversion
        /// from string, and the getter casts the stored value back.
        /// </summary>
        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("1")]
        public MyAppSettings.MyModule frmToShow
        {
            get
            {
                return ((MyAppSettings.MyModule)(this["frmToShow"]));
            }
            set
            {
                this["frmToShow"] = value;
            }
        }

    }




    /// <summary>
    /// Per-user settings where every value is a string whose default comes from its attribute.
    /// </summary>
    public sealed class RegModSettings : ApplicationSettingsBase
    {
        [DefaultSettingValueAttribute("ralnono.mdb")]
        [UserScopedSettingAttribute()]
        public string dbName
        {
            get
            {
                return ((string)(this["dbName"]));
            }
            set
            {
                this["dbName"] = value;
            }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("Participants")]
        public string dbTableName
        {
            get
            {
                return ((string)(this["dbTableName"]));
            }
            set
            {
                this["dbTableName"] = value;
            }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("root")]
        public string dbUserName
        {
            get
            {
                return ((string)(this["dbUserName"]));
            }
            set
            {
                this["dbUserName"] = value;
            }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("YOUR_DB_PASSWORD")]
        public string dbPassword
        {
            get
            {
                return ((string)(this["dbPassword"]));
            }
            set
            {
                this["dbPassword"] = value;
            }
        }
        
        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("RegMod_Toplogo.jpg")]
        public string TopLogo
        {
            get
            {
                return ((string)(this["TopLogo"]));
            }
            set
            {
                this["TopLogo"] = value;
            }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("http://www.ralnono.example/")]
        public string LogoLink
        {
            get
            {
                return ((string)(this["LogoLink"]));
            }
            set
            {
                this["LogoLink"] = value;
            }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("Visitor Management System - Registration Module")]
        public string WinTitle
        {
            get
            {
                return ((string)(this["WinTitle"]));
            }
            set
            {
                this["WinTitle"] = value;
            }
        }
    }

   


    /// <summary>
    /// Has the same property names as RegModSettings, but as a separate class its values are kept
    /// under their own settings group and do not overwrite the other's.
    /// </summary>
    public sealed class ExhibitorModSettings : ApplicationSettingsBase
    {
        /// <summary>
        /// Defaults to an .xls workbook name, where RegModSettings defaults to an .mdb file.
        /// </summary>
        [DefaultSettingValueAttribute("ralnono.xls")]
        [UserScopedSettingAttribute()]
        public string dbName
        {
            get
            {
                return ((string)(this["dbName"]));
            }
            set
            {
                this["dbName"] = value;
            }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("Participants")]
        public string dbTableName
        {
            get
            {
                return ((string)(this["dbTableName"]));
            }
            set
            {
                this["dbTableName"] = value;
            }
        }

        /// <summary>
        /// User name and password both start as empty strings.
        /// </summary>
        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("")]
        public string dbUserName
        {
            get
            {
                return ((string)(this["dbUserName"]));
            }
            set
            {
                this["dbUserName"] = value;
            }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("")]
        public string dbPassword
        {
            get
            {
                return ((string)(this["dbPassword"]));
            }
            set
            {
                this["dbPassword"] = value;
            }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("ExMod_Toplogo.jpg")]
        public string TopLogo
        {
            get
            {
                return ((string)(this["TopLogo"]));
            }
            set
            {
                this["TopLogo"] = value;
            }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("http://www.ralnono.example/")]
        public string LogoLink
        {
            get
            {
                return ((string)(this["LogoLink"]));
            }
            set
            {
                this["LogoLink"] = value;
            }
        }

        [UserScopedSettingAttribute()]
        [DefaultSettingValueAttribute("Visitor Management System - Exhibitor Module")]
        public string WinTitle
        {
            get
            {
                return ((string)(this["WinTitle"]));
            }
            set
            {
                this["WinTitle"] = value;
            }
        }
    }
    
}
