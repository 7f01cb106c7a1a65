namespace CAILV.Properties {
    /// <summary>
    ///   用於查詢當地語系化字串等的強類型資源類別。
    /// </summary>
    // 這個類別是自動利用 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具來建立。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建您的 VS 專案。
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
        ///   傳回這個類別使用的快取過的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CAILV.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是所有使用這個強類型資源類別的資源查閱。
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
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap csf {
            get {
                object obj = ResourceManager.GetObject("csf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap File_Documents_Edit {
            get {
                object obj = ResourceManager.GetObject("File_Documents_Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Group {
            get {
                object obj = ResourceManager.GetObject("Group", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Group_Add {
            get {
                object obj = ResourceManager.GetObject("Group_Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Group_Edit {
            get {
                object obj = ResourceManager.GetObject("Group_Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Help_Contents {
            get {
                object obj = ResourceManager.GetObject("Help_Contents", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Information {
            get {
                object obj = ResourceManager.GetObject("Information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Information_b {
            get {
                object obj = ResourceManager.GetObject("Information_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Navigation_Down_2 {
            get {
                object obj = ResourceManager.GetObject("Navigation_Down_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Pin_green {
            get {
                object obj = ResourceManager.GetObject("Pin_green", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Pin_red {
            get {
                object obj = ResourceManager.GetObject("Pin_red", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Server_Start {
            get {
                object obj = ResourceManager.GetObject("Server_Start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Table_View {
            get {
                object obj = ResourceManager.GetObject("Table_View", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Time_2 {
            get {
                object obj = ResourceManager.GetObject("Time_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Window_Configuration {
            get {
                object obj = ResourceManager.GetObject("Window_Configuration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Window_Edit {
            get {
                object obj = ResourceManager.GetObject("Window_Edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的物件。
        /// </summary>
        internal static System.Drawing.Bitmap Window_Edit_2 {
            get {
                object obj = ResourceManager.GetObject("Window_Edit_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
