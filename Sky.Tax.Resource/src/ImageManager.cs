/*
 * Exposes the application's embedded icons and images through static properties and keeps a small
 * amount of shared static state: a version number that picks the main background, and a menu icon
 * list rebuilt from a data table. Most properties are plain getters over the DefaultStyle
 * resources, and the `global::` prefix makes each lookup start at the root namespace.
 * LoadPermIcons must run before PermIcons returns anything but null, and every later call throws
 * away the earlier list. The file also holds string helpers for integer checks, blank checks and
 * full-width to half-width conversion, plus a file loader that falls back to a 1×1 bitmap.
 */
using System;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Sky.Tax.Resource
{
    public static class ImageManager
    {
        //默认核心版本
        static int coreVersion = 0;

        /// <summary>
        /// A plain read/write wrapper with no range check, so any int is accepted; values other
        /// than 0 to 4 make ImgMainBg fall back to the default background.
        /// </summary>
        public static int CoreVersion
        {
            get { return ImageManager.coreVersion; }
            set { ImageManager.coreVersion = value; }
        }

        /// <summary>
        /// Holds the table last passed to LoadPermIcons, including null, even when that table had
        /// no usable icon column.
        /// </summary>
        static DataTable iconSource = null;

        /// <summary>
        /// The setter is private, so only LoadPermIcons changes this value; other code can read the
        /// table but cannot replace it.
        /// </summary>
        public static DataTable IconSource
        {
            get { return iconSource; }
            private set { iconSource = value; }
        }

        /// <summary>
        /// Stays null until LoadPermIcons first runs; each call disposes the old list and replaces
        /// it with a new one.
        /// </summary>
        static ImageList permIcons = null;

        /// <summary>
        /// Reads Application.StartupPath, the folder of the executable that started the
        /// application, rather than the folder of this library.
        /// </summary>
        public static string ExecutableFolderPath
        {
            get
            {
                return Application.StartupPath;
            }
        }

        #region Resource
        //默认图标
        public static Icon FORM_ICON
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.setup;
            }
        }
        //商超单机
        public static Icon SC_DJ_ICON
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.SC_DJ;
            }
        }

        //商超单路
        public static Icon SC_DL_ICON
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.SC_DL;
            }
        }

        public static Icon SC_WL_ICON
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.SC_WL;
            }
        }

        public static Icon SC_XGM_ICON
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.SC_XGM;
            }
        }

        public static Icon WM_DJ_ICON
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.WM_DJ;
            }
        }

        public static Icon WM_DL_ICON
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.WM_DL;
            }
        }

        public static Icon WM_WL_ICON
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.WM_WL;
            }
        }

        public static Icon WM_XGM_ICON
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.WM_XGM;
            }
        }
        //关于页面 后面图片
        public static Image ImgAbout
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.about;
            }
        }

        //关于页面 新图片
        public static Image ImgAbout_New
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.about_new;
            }
        }

        //关于页面背景

        public static Image ImgAbout_Bottom
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.about_bottom;
            }
        }

        public static Image ImgAbout_Bottom_ZQ
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.about_bottom_zq;
            }
        }

        //关于页面上方图片
        public static Image ImgStart_Top_New
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.start_top_new;
            }
        }

        public static Image ImgStart_Tel
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.start_tel;
            }
        }

        public static Image ImgStart_Phone
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.start_phone;
            }
        }

        public static Image ImgStart_GW
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.start_gw;
            }
        }

        //elock更新图片
        public static Image ImgSdkpw
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.sdkpw;
            }
        }


        public static Image ImgLogin
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login;
            }
        }

        public static Image ImgLogin_ZQ
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login_zq;
            }
        }

        public static Image ImgLogin_SJ
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login_sj;
            }
        }

        public static Image ImgLogin_wl
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login_wl;
            }
        }

        public static Image ButtonCancel_wl
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.cancel_wl;
            }
        }
        public static Image ImgLogin_HD
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login_HD;
            }
        }

        public static Image ButtonCancel
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.bt_cancel;
            }
        }
        public static Image ButtonCancelNew
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.bt_cancel_new;
            }
        }


        public static Image ButtonEnter
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.bt_enter;
            }
        }
        public static Image ButtonEnterNew
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.bt_enter_new;
            }
        }


        public static Image ImgSplash
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.splash;
            }
        }

        public static Image ImgSplash_DJ
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.splash_dj;
            }
        }

        public static Image ImgSplash32
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.splash32;
            }
        }

        public static Image ImgSplash32ZQ
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.splash32_zq;
            }
        }

        public static Image ImgSplash_Net
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.splash31;
            }
        }
        public static Image ImgSplash_Net_AlneVel
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.splash20150720;
            }
        }
        public static Image ImgSplash_Net_AlneVel_old
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.splash20150720_old;
            }
        }


        public static Image ImgLogin_DJ_Old
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login20151013;
            }
        }

        public static Image ImgLogin_Net
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login3;
            }
        }

        public static Image ImgLogin_Net_AlneVel
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login20150720;
            }
        }

        public static Image ImgLogin_Net_New
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login_net;
            }
        }

        public static Image ImgLogin_U
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login_u;
            }
        }

        public static Image ImgLogin_DL
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.login_dl;
            }
        }


        public static Image ImgWaiting
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.waiting;
            }
        }

        public static Image ImgMainBg
        {
            get
            {
                // Picks the background by CoreVersion. For example, 2 returns mainBg2, 4 reuses
                // mainBg3 just like 3 does, and -1 or 7 reach the default branch and return
                // mainBg.
                switch (CoreVersion)
                {
                    case 0:
                        return global::Sky.Tax.Resource.DefaultStyle.mainBg0;
                    case 1:
                        return global::Sky.Tax.Resource.DefaultStyle.mainBg1;
                    case 2:
                        return global::Sky.Tax.Resource.DefaultStyle.mainBg2;
                    case 3:
                        return global::Sky.Tax.Resource.DefaultStyle.mainBg3;
                    case 4:
                        return global::Sky.Tax.Resource.DefaultStyle.mainBg3;
                    default:
                        // This is the same resource that ImgMainBg_NoWord returns, so any version
                        // outside 0 to 4 shows that image.
                        return global::Sky.Tax.Resource.DefaultStyle.mainBg;
                }
            }
        }

        /// <summary>
        /// Always returns mainBg, whatever CoreVersion holds.
        /// </summary>
        public static Image ImgMainBg_NoWord
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.mainBg;
            }
        }

        public static Image ImgStart_BG
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.start_bg;
            }
        }

        public static Image ImgStart_Left
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.start_left;
            }
        }

        public static Image ImgStart_Top
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.start_top;
            }
        }

        public static Image ImgStart_Top_DL
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.start_top_dl;
            }
        }

        public static Image ImgStart_Top_U
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.start_top_u;
            }
        }

        public static Image ImgStart_Top_Text
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.top_text;
            }
        }

        public static Image ImgStart_Top_Background
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle._201;
            }
        }


        public static Image ImgStart_Top_Net
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.start_top1;
            }
        }

        /// 安装页面背景
        public static Image ImgLabel_BG
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.label_bg;
            }
        }

        public static Image ImgInfo_Point
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.info_point;
            }
        }

        public static Image ImgUsrAdmin
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.usr_admin;
            }
        }

        public static Image ImgUsrNew
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.usr_new;
            }
        }

        public static Image ImgUsrNormal
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.usr_normal;
            }
        }

        public static Image ImgSplit
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.split0;
            }
        }
        #endregion

        /// <summary>
        /// Has no setter and returns the live list, so callers see the icons from the latest
        /// LoadPermIcons call. They get null before the first call, and a reference kept from
        /// before a reload points to a disposed list.
        /// </summary>
        public static ImageList PermIcons
        {
            get { return permIcons; }
        }

        /// <summary>
        /// Created lazily by ImgListAffairIcons; this class never adds images to it, so any
        /// contents come from callers.
        /// </summary>
        static ImageList imgListAffairIcons = null;

        /// <summary>  
        /// 专属代号资源图片组
        /// </summary>  
        public static ImageList ImgListAffairIcons
        {
            get
            {
                // Created on first read and then reused, so every caller shares the same ImageList
                // instance and the images added to it.
                if (imgListAffairIcons == null)
                {
                    imgListAffairIcons = new ImageList();
                    // White pixels in images added to this list are drawn as transparent, the same
                    // setting LoadPermIcons uses for the menu icons.
                    imgListAffairIcons.TransparentColor = Color.FromArgb(255, 255, 255);
                }
                return imgListAffairIcons;
            }
        }

        
        
        /// <summary>  
        /// 通用 添加图片
        /// </summary>  
        public static Image BtnAdd
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnAdd;
            }
        }
        /// <summary>  
        /// 通用 取消
        /// </summary>  
        public static Image BtnCancel
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnCancel;
            }
        }
        /// <summary>  
        /// 通用 删除
        /// </summary>  
        public static Image BtnDelete
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnDelete;
            }
        }
        /// <summary>  
        /// 通用 修改
        /// </summary>  
        public static Image BtnModify
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnModify;
            }
        }
        /// <summary>  
        /// 通用 保存
        /// </summary>  
        public static Image BtnSave
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnSave;
            }
        }
        /// <summary>  
        /// 通用 刷新
        /// </summary>  
        public static Image BtnRefresh
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.BtnRefresh;
            }
        }
        /// <summary>  
        /// 通用 确认
        /// </summary>  
        public static Image BtnOK
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.BtnOK;
            }
        }

        public static Image BtnExit
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnExit;
            }
        }

        public static Image BtnPrint
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnPrint;
            }
        }


        public static Image BtnRegister
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.icon35;
            }
        }

        public static Image U_BackGround
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.u_background;
            }
        }

        public static Image BtnTssb
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btn_tssb;
            }
        }

        public static Image BtnSjtb
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btn_sjtb;
            }
        }

        public static Image BtnSjhy
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btn_sjhy;
            }
        }

        public static Image BtnFramework
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btn_framework;
            }
        }

        public static Image BtnClose
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btn_close;
            }
        }

        #region 通用导航条
        public static Image BtnNavFirst
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnNavFirst;
            }
        }

        public static Image BtnNavLast
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnNavLast;
            }
        }

        public static Image BtnNavNext
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnNavNext;
            }
        }

        public static Image BtnNavPrev
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnNavPrev;
            }
        }

        public static Image BtnNavPrint
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnNavPrint;
            }
        }
        #endregion

        #region zp
        public static Image BtnNavFiltration
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnNavFiltration;
            }
        }

        public static Image BtnNavInfoTip
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnNavInfoTip;
            }
        }

        public static Image BtnNavNOReset
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnNavNOReset;
            }
        }

        public static Image BtnNavDataImport
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.btnNavDataImport;
            }
        }
        #endregion
        /// <summary>
        /// 商品差异
        /// </summary>
        public static Image SPDM_CY
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.spdm_cy;
            }
        }
               /// <summary>
        /// 商品差异
        /// </summary>
        public static Image SPDM_CX
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.spdm_cx;
            }
        }
        /// <summary>
        /// 商品差异
        /// </summary>
        public static Image SPDM_GX
        {
            get
            {
                return global::Sky.Tax.Resource.DefaultStyle.spdm_gx;
            }
        }

        /// <summary>
        /// Loads an image from disk but never returns null. A missing file or any exception during
        /// loading gives a new 1×1 bitmap, so callers cannot tell a failed load from a real tiny
        /// image.
        /// </summary>
        public static Image FromFile(string filename)
        {
            try
            {
                // Checking for the file first avoids the exception on the common missing-file
                // path. The catch below still covers unreadable or invalid image files and a null
                // or malformed path.
                if (System.IO.File.Exists(filename))
                {
                    // Bitmap.FromFile is the inherited Image.FromFile, so the result can be any
                    // Image type the file decodes to, not only a Bitmap.
                    return Bitmap.FromFile(filename);
                }
            }
            catch { }

            // This fallback is reached both when the file does not exist and when loading threw.
            return new Bitmap(1, 1);
        }

        /// <summary>
        /// 加载菜单图标
        /// </summary>
        /// <param name="source"></param>
        public static void LoadPermIcons(DataTable source)
        {
            // The source is stored before any checks, so a null table or one without an "iconid"
            // column still replaces IconSource and leaves an empty icon list.
            IconSource = source;
            // The old list is cleared and disposed before the new one is created. Any control
            // still bound to the old instance is left with a disposed list and has to be given
            // PermIcons again.
            if (permIcons != null)
            {
                permIcons.Images.Clear();
                permIcons.Dispose();
            }

            permIcons = new ImageList();
            // Matches ImgListAffairIcons, so white pixels in menu icons are drawn as transparent.
            permIcons.TransparentColor = Color.FromArgb(255, 255, 255);

            // Without the "iconid" column the loop is skipped and the list stays empty instead of
            // throwing on a missing column.
            if (IconSource != null && IconSource.Columns.Contains("iconid"))
            {
                int id;
                for (int rows = 0; rows < IconSource.Rows.Count; rows++)
                {
                    // Int32.Parse throws on an empty, non-numeric or out-of-range cell (a DBNull
                    // cell gives an empty string), and that exception leaves the method after the
                    // old list was already replaced. Parsing normalises the key, so a cell "007"
                    // gives id 7 and the key "7".
                    id = Int32.Parse(IconSource.Rows[rows]["iconid"].ToString());
                    // Rows are keyed by the parsed id, so duplicate ids across rows load the
                    // resource once. For rows 5, 3, 5 the list gets the keys "5" and "3" in that
                    // order.
                    if (!permIcons.Images.ContainsKey(id.ToString()))
                    {
                        // The resource name is "icon" followed by the id, so id 12 looks up the
                        // resource named "icon12" and stores it under the key "12".
                        object obj = global::Sky.Tax.Resource.DefaultStyle.ResourceManager.GetObject("icon" + id.ToString());
                        permIcons.Images.Add(id.ToString(), (Bitmap)obj);
                    }
                }
            }
        }

        /// <summary>
        /// 检查是否是数字
        /// 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsInt(string value)
        {
            // The parsed value is discarded; only whether parsing succeeded is returned.
            int test_int = 0;
            // TryParse uses the current culture and returns false, without throwing, for null,
            // empty, decimal text such as "12.0", and values outside the Int32 range such as
            // "3000000000". Surrounding whitespace and a leading sign are accepted, so " -5 "
            // returns true.
            return Int32.TryParse(value, out test_int);
        }
        /// <summary>
        /// 检查字符串是否为空
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsBlankString(string str)
        {
            return (str == null || str.Replace(" ", "").Replace("　", "").Replace("\r\n", "").Equals(""));
        }

        /// <summary>
        /// 转半角的函数(DBC case)
        /// </summary>
        /// <param name="input">任意字符串</param>
        /// <returns>半角字符串</returns>
        ///<remarks>
        ///全角空格为12288，半角空格为32
        ///其他字符半角(33-126)与全角(65281-65374)的对应关系是：均相差65248
        /// </remarks>
        public static string ToDBC(string input)
        {

            // Calling ToCharArray on a null input throws NullReferenceException, and an empty
            // string returns an empty string. The work is done on a copied array, so the input
            // string itself is not changed.
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                // The ideographic space falls outside the contiguous full-width block, so it needs
                // its own mapping to the ASCII space.
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                    // Skips the range check for a character that has already been converted.
                    continue;
                }
                // Matches the full-width range 65281 to 65374 inclusive and shifts it onto ASCII
                // 33 to 126. For example, 'Ａ' (65313) minus 65248 gives 65, which is 'A'.
                // Characters outside this range, such as CJK text, are left unchanged.
                if (c[i] > 65280 && c[i] < 65375)
                    c[i] = (char)(c[i] - 65248);
            }
            return new string(c);

        }
    }
}
