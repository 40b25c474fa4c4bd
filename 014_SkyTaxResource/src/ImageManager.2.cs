using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace Sky.Tax.Resource
{
    /// <summary>
    /// Static entry point for the shared icons and pictures; nearly every property forwards to a
    /// DefaultStyle member, so renaming a resource there means renaming its property here.
    /// </summary>
    public static class ImageManager
    {
        /// <summary>
        /// Picks which main background ImgMainBg returns; 0 until a caller sets it.
        /// </summary>
        private static Int32 coreVersion = 0;
        public static Int32 CoreVersion
        {
            get { return ImageManager.coreVersion; }
            set { ImageManager.coreVersion = value; }
        }

        /// <summary>
        /// Holds the last table passed to LoadPermIcons, including null.
        /// </summary>
        private static DataTable iconSource = null;
        public static DataTable IconSource
        {
            get { return ImageManager.iconSource; }
            private set { ImageManager.iconSource = value; }
        }
        
        public static String ExecutableFolderPath
        {
            get { return Application.StartupPath; }
        }
        public static Icon FORM_ICON
        {
            get { return DefaultStyle.setup; }
        }
        public static Icon SC_DJ_ICON
        {
            get { return DefaultStyle.SC_DJ; }
        }
        public static Icon SC_DL_ICON
        {
            get { return DefaultStyle.SC_DL; }
        }
        public static Icon SC_WL_ICON
        {
            get { return DefaultStyle.SC_WL; }
        }
        public static Icon SC_XGM_ICON
        {
            get { return DefaultStyle.SC_XGM; }
        }
        public static Icon WM_DJ_ICON
        {
            get { return DefaultStyle.WM_DJ; }
        }
        public static Icon WM_DL_ICON
        {
            get { return DefaultStyle.WM_DL; }
        }
        public static Icon WM_WL_ICON
        {
            get { return DefaultStyle.WM_WL; }
        }
        public static Icon WM_XGM_ICON
        {
            get { return DefaultStyle.WM_XGM; }
        }

        public static Image ImgAbout
        {
            get { return DefaultStyle.about; }
        }
        public static Image ImgLogin
        {
            get { return DefaultStyle.login; }
        }
        public static Image ImgLogin_SJ
        {
            get { return DefaultStyle.login_sj; }
        }
        public static Image ImgLogin_wl
        {
            get { return DefaultStyle.login_wl; }
        }
        public static Image ButtonCancel_wl
        {
            get { return DefaultStyle.cancel_wl; }
        }
        public static Image ImgLogin_HD
        {
            get { return DefaultStyle.login_HD; }
        }
        public static Image ButtonCancel
        {
            get { return DefaultStyle.bt_cancel; }
        }
        public static Image ButtonEnter
        {
            get { return DefaultStyle.bt_enter; }
        }

        public static Image ImgSplash
        {
            get { return DefaultStyle.splash; }
        }
        public static Image ImgSplash_DJ
        {
            get { return DefaultStyle.splash_dj; }
        }
        public static Image ImgSplash32
        {
            get { return DefaultStyle.splash32; }
        }

        public static Image ImgSplash_Net
        {
            get { return DefaultStyle.splash31; }
        }

        public static Image ImgSplash_Net_AlneVel
        {
            get { return DefaultStyle.splash20150720; }
        }

        public static Image ImgLogin_Net
        {
            get { return DefaultStyle.login3; }
        }

        public static Image ImgLogin_Net_AlneVel
        {
            get { return DefaultStyle.login20150720; }
        }

        public static Image ImgWaiting
        {
            get { return DefaultStyle.waiting; }
        }

        /// <summary>
        /// CoreVersion 3 and 4 share mainBg3. Any other value, negative ones included, falls back
        /// to mainBg, the same picture ImgMainBg_NoWord always returns.
        /// </summary>
        public static Image ImgMainBg
        {
            get
            {
                switch (CoreVersion)
                {
                    case 0:
                        return DefaultStyle.mainBg0;
                    case 1:
                        return DefaultStyle.mainBg1;
                    case 2:
                        return DefaultStyle.mainBg2;
                    case 3:
                        return DefaultStyle.mainBg3;
                    case 4:
                        return DefaultStyle.mainBg3;
                    default:
                        return DefaultStyle.mainBg;
                }
            }
        }
        public static Image ImgMainBg_NoWord
        {
            get
            {
                return DefaultStyle.mainBg;
            }
        }

        public static Image ImgStart_BG
        {
            get { return DefaultStyle.start_bg; }
        }
        public static Image ImgStart_Left
        {
            get { return DefaultStyle.start_left; }
        }
        public static Image ImgStart_Top
        {
            get { return DefaultStyle.start_top; }
        }
        public static Image ImgStart_Top_Text
        {
            get { return DefaultStyle.top_text; }
        }
        public static Image ImgStart_Top_Background
        {
            get { return DefaultStyle._201; }
        }
        public static Image ImgStart_Top_Net
        {
            get { return DefaultStyle.start_top1; }
        }
        public static Image ImgLabel_BG
        {
            get { return DefaultStyle.label_bg; }
        }

        public static Image ImgInfo_Point
        {
            get { return DefaultStyle.info_point; }
        }

        public static Image ImgUsrAdmin
        {
            get { return DefaultStyle.usr_admin; }
        }
        public static Image ImgUsrNew
        {
            get { return DefaultStyle.usr_new; }
        }
        public static Image ImgUsrNormal
        {
            get { return DefaultStyle.usr_normal; }
        }

        public static Image ImgSplit
        {
            get { return DefaultStyle.split0; }
        }
        /// <summary>
        /// Stays null until LoadPermIcons has run once.
        /// </summary>
        private static ImageList permIcons = null;
        public static ImageList PermIcons
        {
            get { return ImageManager.permIcons; }
        }
        private static ImageList imgListAffairIcons = null;
        public static ImageList ImgListAffairIcons
        {
            get
            {
                // Built once on first access and starts empty. White pixels are treated as
                // transparent when the list draws its images.
                if (ImageManager.imgListAffairIcons == null)
                {
                    ImageList ims = new ImageList();
                    ims.TransparentColor = System.Drawing.Color.FromArgb(255, 255, 255);
                    ImageManager.imgListAffairIcons = ims;
                }
                return ImageManager.imgListAffairIcons;
            }
        }

        public static Image BtnAdd
        {
            get { return DefaultStyle.btnAdd; }
        }
        public static Image BtnCancel
        {
            get { return DefaultStyle.btnCancel; }
        }
        public static Image BtnDelete
        {
            get { return DefaultStyle.btnDelete; }
        }
        public static Image BtnModify
        {
            get { return DefaultStyle.btnModify; }
        }
        public static Image BtnSave
        {
            get { return DefaultStyle.btnSave; }
        }

        public static Image BtnRefresh
        {
            get { return DefaultStyle.BtnRefresh; }
        }

        public static Image BtnOK
        {
            get { return DefaultStyle.BtnOK; }
        }

        public static Image BtnExit
        {
            get { return DefaultStyle.btnExit; }
        }

        public static Image BtnPrint
        {
            get { return DefaultStyle.btnPrint; }
        }

        public static Image BtnRegister
        {
            get { return DefaultStyle.icon35; }
        }

        public static Image U_BackGround {
            get { return DefaultStyle.u_background; }
        }
        public static Image BtnTssb
        {
            get { return DefaultStyle.btn_tssb; }
        }
        public static Image BtnSjtb
        {
            get { return DefaultStyle.btn_sjtb; }
        }
        public static Image BtnSjhy
        {
            get { return DefaultStyle.btn_sjhy; }
        }

        public static Image BtnFramework {
            get { return DefaultStyle.btn_framework; }
        }
        public static Image BtnClose{
            get { return DefaultStyle.btn_close; }
        }

        public static Image BtnNavFirst
        {
            get { return DefaultStyle.btnNavFirst; }
        }
        public static Image BtnNavLast
        {
            get { return DefaultStyle.btnNavLast; }
        }
        public static Image BtnNavNext
        {
            get { return DefaultStyle.btnNavNext; }
        }
        public static Image BtnNavPrev
        {
            get { return DefaultStyle.btnNavPrev; }
        }
        public static Image BtnNavPrint
        {
            get { return DefaultStyle.btnNavPrint; }
        }
        public static Image BtnNavFiltration
        {
            get { return DefaultStyle.btnNavFiltration; }
        }
        public static Image BtnNavInfoTip
        {
            get { return DefaultStyle.btnNavInfoTip; }
        }
        public static Image BtnNavNOReset
        {
            get { return DefaultStyle.btnNavNOReset; }
        }
        public static Image BtnNavDataImport
        {
            get { return DefaultStyle.btnNavDataImport; }
        }


        public static Image SPDM_CY
        {
            get { return DefaultStyle.spdm_cy; }
        }
        public static Image SPDM_CX
        {
            get { return DefaultStyle.spdm_cx; }
        }
        public static Image SPDM_GX
        {
            get { return DefaultStyle.spdm_gx; }
        }


        /// <summary>
        /// Never returns null: a missing file or a failed load gives a 1x1 bitmap, so callers can
        /// use the result without checking. Image.FromFile keeps the file locked until the returned
        /// image is disposed.
        /// </summary>
        public static Image FromatFile(String filename)
        {
            try
            {
                if (System.IO.File.Exists(filename))
                {
                    return Image.FromFile(filename);
                }
            }
            catch { }
            return new Bitmap(1,1);
        }

        /// <summary>
        /// IconSource is replaced before any row is read. If a row then throws, IconSource already
        /// holds the new table while PermIcons is only partly filled.
        /// </summary>
        public static void LoadPermIcons(DataTable source)
        {
            ImageManager.IconSource = source;
            // The previous list is disposed, so any reference to it taken from PermIcons becomes
            // unusable after a reload.
            if (permIcons != null){
                permIcons.Images.Clear();
                permIcons.Dispose();
            }
            permIcons = new ImageList();
            permIcons.TransparentColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // A null table or one without an "iconid" column leaves PermIcons empty but not null.
            if (ImageManager.IconSource != null && ImageManager.IconSource.Columns.Contains("iconid"))
            {
                for (int i = 0; i < ImageManager.IconSource.Rows.Count; i++)
                {
                    // Every iconid must parse as an Int32. A DBNull or non-numeric cell throws and
                    // stops the load at that row.
                    Int32 iconid = Int32.Parse(ImageManager.IconSource.Rows[i]["iconid"].ToString());
                    // Ids are keyed by their decimal text, so a repeated iconid is added only once
                    // and later rows with it are skipped.
                    if (!permIcons.Images.ContainsKey(iconid.ToString()))
                    {
                        // The resource named "icon" plus the id, e.g. "icon35" for id 35, must
                        // exist as a Bitmap, or the cast fails.
                        Object img = DefaultStyle.ResourceManager.GetObject("icon" + iconid.ToString());
                        permIcons.Images.Add(iconid.ToString(), (Bitmap)img);
                    }
                }
            }
        }

        /// <summary>
        /// False for null, non-numeric text and values outside Int32, e.g. "2147483648".
        /// </summary>
        public static Boolean IsInt(String value)
        {
            Int32 i = 0;
            return Int32.TryParse(value, out i);
        }
        public static Boolean IsBlankString(String str)
        {
            // Only ASCII spaces, ideographic spaces (U+3000) and "\r\n" pairs are removed. A tab
            // or a lone "\n" still counts as content, and "" is blank.
            return str == null || str.Replace(" ", "").Replace("　", "").Replace("\r\n", "").Equals("");
        }
        /// <summary>
        /// Converts full-width characters to half-width. A null input throws.
        /// </summary>
        public static String ToDBC(String input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // The ideographic space 12288 (U+3000) becomes the ASCII space 32.
                if (c[i] == 12288)
                    c[i] = (char)32;
                else if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new String(c);
        }
    }
}
