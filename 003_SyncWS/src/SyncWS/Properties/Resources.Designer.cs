namespace SyncWS.Properties {
    /// <summary>
    ///   מחלקת משאבים מקובצת חוזקית וכו &#39;.
    /// </summary>
    // מחלקה זו צריכה להיווצר באופן אוטומטי על-ידי כלי StronglyTypedResourceBuilder
    // המשרד באמצעות כלי כגון ResGen או Visual Studio.
    // כדי להוסיף או להסיר חבר, ערוך את קובץ ה- .ResX ואז הרץ את ResGen
    // בשנית עם האפשרות /str, או בנה מחדש את פרויקט ה- VS שלך.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   מחזירה את המופע המאוחסן במטמון של מנהל המשאבים המשמש מחלקה זו.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SyncWS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   זוכה ומגדירה עבור כל חיפוש משאב משתמש ב-CurrentUICulture של השרשור הנוכחי.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Actions_document_edit_icon {
            get {
                object obj = ResourceManager.GetObject("Actions-document-edit-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Actions_edit_clear_history_icon_16 {
            get {
                object obj = ResourceManager.GetObject("Actions-edit-clear-history-icon_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Actions_edit_clear_history_icon_24 {
            get {
                object obj = ResourceManager.GetObject("Actions-edit-clear-history-icon_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Actions_edit_clear_history_icon_32 {
            get {
                object obj = ResourceManager.GetObject("Actions-edit-clear-history-icon_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Apps_printer_icon {
            get {
                object obj = ResourceManager.GetObject("Apps-printer-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Apps_printer_icon1 {
            get {
                object obj = ResourceManager.GetObject("Apps-printer-icon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap arrow_down_icon {
            get {
                object obj = ResourceManager.GetObject("arrow-down-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap arrow_left_icon {
            get {
                object obj = ResourceManager.GetObject("arrow-left-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Button_error_icon {
            get {
                object obj = ResourceManager.GetObject("Button-error-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Categories_applications_system_icon {
            get {
                object obj = ResourceManager.GetObject("Categories-applications-system-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Close_icon {
            get {
                object obj = ResourceManager.GetObject("Close-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap database {
            get {
                object obj = ResourceManager.GetObject("database", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Export_To_File_icon {
            get {
                object obj = ResourceManager.GetObject("Export-To-File-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap images {
            get {
                object obj = ResourceManager.GetObject("images", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap login_icon {
            get {
                object obj = ResourceManager.GetObject("login-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap login_icon_32 {
            get {
                object obj = ResourceManager.GetObject("login-icon_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap radio_waves_clipart {
            get {
                object obj = ResourceManager.GetObject("radio-waves-clipart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap RFID_TAG {
            get {
                object obj = ResourceManager.GetObject("RFID_TAG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap RFID_UR110 {
            get {
                object obj = ResourceManager.GetObject("RFID_UR110", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap sales_report_icon {
            get {
                object obj = ResourceManager.GetObject("sales-report-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap save_icon {
            get {
                object obj = ResourceManager.GetObject("save-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap Sync_Blue_icon {
            get {
                object obj = ResourceManager.GetObject("Sync-Blue-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap time_machine_icon_48 {
            get {
                object obj = ResourceManager.GetObject("time-machine-icon_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap time_machine_icon_481 {
            get {
                object obj = ResourceManager.GetObject("time-machine-icon_481", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   מחפש משאב בצורת Bitmap מהסוג (סמל).
        /// </summary>
        internal static System.Drawing.Bitmap user_group_icon {
            get {
                object obj = ResourceManager.GetObject("user-group-icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
