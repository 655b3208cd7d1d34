/*
 * Extends MenuStrip so that a CustomProfessionalRenderer draws it. The renderer is built from the
 * theme color, which starts as white. Setting ThemeColor replaces the renderer, because the color
 * reaches the renderer only through its constructor.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace WindowsFormsApplication3
{
    public class CustomControl_MenuStrip : MenuStrip
    {
        private Color _themeColor = Color.White;

        #region 建構函數
        public CustomControl_MenuStrip()
        {
            InitializeComponent();

            // The renderer is built from the white default; a color set later replaces it.
            this.Renderer = new CustomProfessionalRenderer(_themeColor);
        }
        #endregion

        #region 方法
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }
        #endregion

        #region 屬性
        public Color ThemeColor
        {
            get
            {
                return _themeColor;
            }

            set
            {
                _themeColor = value;
                // A new renderer is created on each set, even when the color does not change.
                this.Renderer = new CustomProfessionalRenderer(_themeColor);
            }

        }
        #endregion

        #region DLL中暫時不用方法
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Cleaning Resources
        /// </summary>
        /// <param name="disposing">true to release managed resources; otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // The container created in InitializeComponent is disposed here along with the
                // strip.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component自行生成之程式碼

        /// <summary> 
        /// 支援設計工具所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>

        private void InitializeComponent()
        {
            this.components =  new System.ComponentModel.Container();
        }
        #endregion

        #endregion
    }
}
