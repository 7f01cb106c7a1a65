// This file is a stand-in for the third-party ribbon control library (System.Windows.Forms.Ribbon)
// that the main window's designer (frmMainTreeView.Designer.cs) uses, written from its callers only.
// 本檔為主視窗設計工具所用之第三方 Ribbon 控制項程式庫的替代品，僅依呼叫端寫成，只提供呼叫端用到的成員。

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Threading;

namespace System.Windows.Forms
{
    #region 列舉 (只保存值)

    /// <summary>Ribbon 色彩主題</summary>
    public enum RibbonTheme { Blue_2010 }

    /// <summary>Orb 按鈕樣式</summary>
    public enum RibbonOrbStyle { Office_2010 }

    /// <summary>元素最大尺寸模式</summary>
    public enum RibbonElementSizeMode { Overflow }

    /// <summary>面板內元素排列方向</summary>
    public enum RibbonPanelFlowDirection { Right }

    #endregion

    #region 全域主題

    /// <summary>全域主題設定 (只保存值，不影響外觀)</summary>
    public static class Theme
    {
        /// <summary>
        /// In this stub the value is only stored and nothing reads it, unlike the ribbon library,
        /// where the global theme sets the colours the ribbon paints with.
        /// </summary>
        public static RibbonTheme ThemeColor { get; set; }
    }

    #endregion

    #region 集合

    /// <summary>Ribbon 元素集合：加入元素時通知擁有者</summary>
    public class RibbonItemCollection<T> : Collection<T>
    {
        private readonly Action<T> _attach;
        private readonly Action _changed;

        internal RibbonItemCollection(Action<T> attach, Action changed)
        {
            _attach = attach;
            _changed = changed;
        }

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); _attach(item); _changed(); }
    }

    #endregion

    #region 附屬物件 (只保存值)

    /// <summary>Orb 下拉選單 (不顯示)</summary>
    public class RibbonOrbDropDown
    {
        public int BorderRoundness { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public int TabIndex { get; set; }
    }

    /// <summary>快速存取工具列 (不顯示)</summary>
    public class RibbonQuickAccessToolbar
    {
        public List<RibbonButton> Items { get; } = new List<RibbonButton>();
        public string Text { get; set; }
        public bool Visible { get; set; }
    }

    #endregion

    #region 頁籤、面板、按鈕

    /// <summary>Ribbon 頁籤：標題與多個面板</summary>
    public class RibbonTab
    {
        private string _text = "";
        private bool _visible = true;

        /// <summary>變更通知 (由所屬 Ribbon 設定)</summary>
        internal Action Changed;

        public RibbonTab()
        {
            Panels = new RibbonItemCollection<RibbonPanel>(p => p.Changed = OnChanged, OnChanged);
        }

        public RibbonItemCollection<RibbonPanel> Panels { get; }
        public string Text { get { return _text; } set { _text = value; OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }

        private void OnChanged() { Changed?.Invoke(); }
    }

    /// <summary>Ribbon 面板：標題與多個按鈕</summary>
    public class RibbonPanel
    {
        private string _text = "";
        private bool _visible = true;
        private bool _enabled = true;

        /// <summary>變更通知 (由所屬頁籤設定)</summary>
        internal Action Changed;

        public RibbonPanel()
        {
            Items = new RibbonItemCollection<RibbonButton>(b => b.Changed = OnChanged, OnChanged);
        }

        public RibbonItemCollection<RibbonButton> Items { get; }
        public string Text { get { return _text; } set { _text = value; OnChanged(); } }
        public bool Visible { get { return _visible; } set { _visible = value; OnChanged(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; OnChanged(); } }
        public bool ButtonMoreVisible { get; set; }
        public RibbonPanelFlowDirection FlowsTo { get; set; }

        private void OnChanged() { Changed?.Invoke(); }
    }

    /// <summary>Ribbon 按鈕：圖示在上、文字在下</summary>
    public class RibbonButton
    {
        private string _text = "";
        private Image _image;

        /// <summary>變更通知 (由所屬面板設定)</summary>
        internal Action Changed;

        public string Text { get { return _text; } set { _text = value; OnChanged(); } }
        public Image Image { get { return _image; } set { _image = value; OnChanged(); } }
        public Image SmallImage { get; set; }
        public RibbonElementSizeMode MaxSizeMode { get; set; }

        public event EventHandler Click;

        /// <summary>引發 Click 事件 (不需視窗顯示)</summary>
        public void PerformClick() { Click?.Invoke(this, EventArgs.Empty); }

        private void OnChanged() { Changed?.Invoke(); }
    }

    #endregion

    #region Ribbon 控制項

    /// <summary>
    /// Ribbon：上方一列頁籤標題，下方顯示選取頁籤的面板。
    /// 以實際子控制項呈現，任何元素變更時整個重建。
    /// </summary>
    public class Ribbon : Control
    {
        #region 欄位

        private readonly FlowLayoutPanel _header = new FlowLayoutPanel();   // 頁籤標題列
        private readonly FlowLayoutPanel _body = new FlowLayoutPanel();     // 選取頁籤的面板
        private RibbonTab _selected;
        private int _rebuildPending;                                         // 1 = 已排入重建

        #endregion

        #region 建構

        /// <summary>
        /// Unlike the ribbon library, which paints its tabs, panels, orb and quick access toolbar
        /// itself, this stub builds labels, group boxes and buttons. It never displays the orb, its
        /// drop-down, the caption bar or the quick access toolbar; those objects and the appearance
        /// properties only hold values.
        /// </summary>
        public Ribbon()
        {
            Dock = DockStyle.Top;
            Tabs = new RibbonItemCollection<RibbonTab>(t => t.Changed = OnItemChanged, OnItemChanged);

            _header.Dock = DockStyle.Top;
            _header.Height = 30;
            _header.WrapContents = false;
            _body.Dock = DockStyle.Fill;
            _body.WrapContents = false;
            _body.BackColor = SystemColors.Window;
            Controls.Add(_body);    // Fill 先加入，Top 後加入
            Controls.Add(_header);
        }

        #endregion

        #region 屬性

        public RibbonItemCollection<RibbonTab> Tabs { get; }
        public RibbonOrbDropDown OrbDropDown { get; } = new RibbonOrbDropDown();
        public RibbonQuickAccessToolbar QuickAcessToolbar { get; } = new RibbonQuickAccessToolbar();

        // 以下僅為外觀設定，只保存值
        public bool CaptionBarVisible { get; set; }
        public bool Minimized { get; set; }
        public Image OrbImage { get; set; }
        public RibbonOrbStyle OrbStyle { get; set; }
        public string OrbText { get; set; }
        public bool OrbVisible { get; set; }
        public int PanelCaptionHeight { get; set; }
        public Font RibbonTabFont { get; set; }
        public Padding TabsMargin { get; set; }
        public RibbonTheme ThemeColor { get; set; }

        #endregion

        #region 重建

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Rebuild();
        }

        /// <summary>
        /// 元素變更 (可由任何執行緒呼叫)：以 BeginInvoke 排入 UI 執行緒重建，多次變更合併為一次。
        /// 在 UI 執行緒上也延後，避免在按鈕自己的 Click 中釋放該按鈕。
        /// </summary>
        private void OnItemChanged()
        {
            if (!IsHandleCreated || IsDisposed) return;                     // 尚未顯示：OnHandleCreated 時再建
            if (Interlocked.Exchange(ref _rebuildPending, 1) == 1) return;  // 已排入
            try { BeginInvoke((MethodInvoker)Rebuild); }
            catch (InvalidOperationException) { }                           // 控制代碼正被終結
        }

        /// <summary>依目前的頁籤、面板、按鈕重建子控制項 (UI 執行緒)</summary>
        private void Rebuild()
        {
            Interlocked.Exchange(ref _rebuildPending, 0);
            if (_selected == null || !_selected.Visible)
            {
                _selected = null;
                foreach (RibbonTab tab in Tabs)
                    if (tab.Visible) { _selected = tab; break; }
            }

            SuspendLayout();
            Clear(_header);
            Clear(_body);
            foreach (RibbonTab tab in Tabs)
                if (tab.Visible) _header.Controls.Add(CreateHeader(tab));
            if (_selected != null)
                foreach (RibbonPanel panel in _selected.Panels)
                    if (panel.Visible) AddPanel(panel);
            ResumeLayout(true);
        }

        private static void Clear(Control container)
        {
            while (container.Controls.Count > 0)
                container.Controls[0].Dispose();
        }

        /// <summary>頁籤標題：點選即切換頁籤</summary>
        private Control CreateHeader(RibbonTab tab)
        {
            var head = new Label
            {
                Text = tab.Text,
                AutoSize = true,
                Padding = new Padding(10, 4, 10, 4),
                Margin = new Padding(2, 2, 2, 0),
                Cursor = Cursors.Hand,
            };
            if (tab == _selected)
            {
                head.BackColor = SystemColors.Window;
            }
            head.Click += (s, e) => { _selected = tab; OnItemChanged(); };
            return head;
        }

        /// <summary>面板：標題框內由左而右放按鈕；停用時整框變灰且不反應</summary>
        private void AddPanel(RibbonPanel panel)
        {
            var box = new GroupBox { Text = panel.Text, Enabled = panel.Enabled };
            _body.Controls.Add(box);    // 先加入以繼承字型，再量尺寸
            box.Height = ClientSize.Height - _header.Height - 6;
            Rectangle area = box.DisplayRectangle;
            int x = area.Left;
            foreach (RibbonButton item in panel.Items)
            {
                var btn = new Button
                {
                    Text = item.Text,
                    Image = item.Image,
                    TextImageRelation = TextImageRelation.ImageAboveText,
                    FlatStyle = FlatStyle.Flat,
                };
                btn.FlatAppearance.BorderSize = 0;
                box.Controls.Add(btn);
                int width = Math.Max(item.Image == null ? 0 : item.Image.Width, TextRenderer.MeasureText(item.Text, btn.Font).Width) + 16;
                btn.Bounds = new Rectangle(x, area.Top, width, area.Height);
                x = btn.Right + 2;
                RibbonButton target = item;
                btn.Click += (s, e) => target.PerformClick();
            }
            int captionWidth = TextRenderer.MeasureText(panel.Text, box.Font).Width + 20;
            box.Width = Math.Max(60, Math.Max(x + area.Left, captionWidth));
        }

        #endregion
    }

    #endregion
}
