/*
 * Serves the style's pictures by name through a ResourceManager subclass that makes them on
 * request instead of reading resource data. A name is served when it is a static non-public
 * property of DefaultStyle or "icon" followed by an integer; each served name gets a new blank
 * SIZE by SIZE bitmap, turned into an Icon when the matching property is typed Icon. The typed
 * properties ask the manager with their own name and cast the result, so a property's name both
 * requests the picture and is what the reflection lookup finds, which decides whether a Bitmap or
 * an Icon comes back.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Sky.Tax.Resource
{
    /// <summary>
    /// The pictures of the default style. The artwork is not part of the repository: every picture
    /// is a blank placeholder of one plain size, made in code.
    /// </summary>
    internal static class DefaultStyle
    {
        /// <summary>Plain size of every placeholder picture.</summary>
        const int SIZE = 16;

        /// <summary>
        /// One instance shared by every property; it keeps no cache, so each request builds a new
        /// picture.
        /// </summary>
        static readonly BlankResourceManager resourceManager = new BlankResourceManager();

        /// <summary>Hands out the pictures by name, as a resource manager does ("icon35", "splash", ...).</summary>
        internal static ResourceManager ResourceManager
        {
            // Only the two GetObject overloads are overridden; other ResourceManager members keep
            // their base behavior.
            get { return resourceManager; }
        }

        /// <summary>A blank picture for each name of this style and each menu icon "icon&lt;N&gt;"; null for other names.</summary>
        sealed class BlankResourceManager : ResourceManager
        {
            public override object GetObject(string name)
            {
                // The culture is passed as null and the overload below ignores it, so every
                // culture gets the same picture.
                return GetObject(name, null);
            }

            public override object GetObject(string name, CultureInfo culture)
            {
                // Exact, case-sensitive match among static non-public properties; the internal
                // properties below count as non-public, so "BtnOK" is found but "btnok" is not. A
                // null name throws here.
                System.Reflection.PropertyInfo property = typeof(DefaultStyle).GetProperty(name,
                    System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                int iconId;
                // A name is rejected only when no property matches and it is not "icon" plus an
                // integer: "icon35" matches its property, "icon7" is accepted because "7" parses,
                // while "icon" and "iconX" fail the parse and return null. int.TryParse also takes
                // a sign, so "icon-3" is accepted.
                if (property == null && !(name.StartsWith("icon") && int.TryParse(name.Substring(4), out iconId)))
                {
                    return null;
                }
                // Built anew on every call, so two requests for the same name return two different
                // objects, each owned by its caller.
                Bitmap picture = new Bitmap(SIZE, SIZE);
                // Only a property typed Icon leads to an Icon: "SC_DJ" gives an Icon, "BtnOK" a
                // Bitmap, and "icon7", which has no property, a Bitmap.
                if (property != null && property.PropertyType == typeof(Icon))
                {
                    // The Icon comes from the bitmap's icon handle, so it has the same SIZE by
                    // SIZE dimensions.
                    return Icon.FromHandle(picture.GetHicon());
                }
                // Reached for Bitmap properties and for every "icon<N>" name.
                return picture;
            }
        }

        /// <summary>
        /// Each property asks with its own name. If the string and the property name ever differed,
        /// a name that is not "icon&lt;N&gt;" would return null, and a name that found an Icon
        /// property would make this Bitmap cast throw.
        /// </summary>
        internal static Bitmap BtnOK { get { return (Bitmap)ResourceManager.GetObject("BtnOK"); } }
        internal static Bitmap BtnRefresh { get { return (Bitmap)ResourceManager.GetObject("BtnRefresh"); } }
        /// <summary>
        /// Typed Icon, so the lookup finds this Icon property and GetObject returns an Icon, which
        /// the cast accepts.
        /// </summary>
        internal static Icon SC_DJ { get { return (Icon)ResourceManager.GetObject("SC_DJ"); } }
        internal static Icon SC_DL { get { return (Icon)ResourceManager.GetObject("SC_DL"); } }
        internal static Icon SC_WL { get { return (Icon)ResourceManager.GetObject("SC_WL"); } }
        internal static Icon SC_XGM { get { return (Icon)ResourceManager.GetObject("SC_XGM"); } }
        internal static Icon WM_DJ { get { return (Icon)ResourceManager.GetObject("WM_DJ"); } }
        internal static Icon WM_DL { get { return (Icon)ResourceManager.GetObject("WM_DL"); } }
        internal static Icon WM_WL { get { return (Icon)ResourceManager.GetObject("WM_WL"); } }
        internal static Icon WM_XGM { get { return (Icon)ResourceManager.GetObject("WM_XGM"); } }
        /// <summary>
        /// The leading underscore is part of the lookup name; reflection matches it as written.
        /// </summary>
        internal static Bitmap _201 { get { return (Bitmap)ResourceManager.GetObject("_201"); } }
        internal static Bitmap about { get { return (Bitmap)ResourceManager.GetObject("about"); } }
        internal static Bitmap about_bottom { get { return (Bitmap)ResourceManager.GetObject("about_bottom"); } }
        internal static Bitmap about_bottom_zq { get { return (Bitmap)ResourceManager.GetObject("about_bottom_zq"); } }
        internal static Bitmap about_new { get { return (Bitmap)ResourceManager.GetObject("about_new"); } }
        internal static Bitmap bt_cancel { get { return (Bitmap)ResourceManager.GetObject("bt_cancel"); } }
        internal static Bitmap bt_cancel_new { get { return (Bitmap)ResourceManager.GetObject("bt_cancel_new"); } }
        internal static Bitmap bt_enter { get { return (Bitmap)ResourceManager.GetObject("bt_enter"); } }
        internal static Bitmap bt_enter_new { get { return (Bitmap)ResourceManager.GetObject("bt_enter_new"); } }
        internal static Bitmap btnAdd { get { return (Bitmap)ResourceManager.GetObject("btnAdd"); } }
        internal static Bitmap btnCancel { get { return (Bitmap)ResourceManager.GetObject("btnCancel"); } }
        internal static Bitmap btnDelete { get { return (Bitmap)ResourceManager.GetObject("btnDelete"); } }
        internal static Bitmap btnExit { get { return (Bitmap)ResourceManager.GetObject("btnExit"); } }
        internal static Bitmap btnModify { get { return (Bitmap)ResourceManager.GetObject("btnModify"); } }
        internal static Bitmap btnNavDataImport { get { return (Bitmap)ResourceManager.GetObject("btnNavDataImport"); } }
        internal static Bitmap btnNavFiltration { get { return (Bitmap)ResourceManager.GetObject("btnNavFiltration"); } }
        internal static Bitmap btnNavFirst { get { return (Bitmap)ResourceManager.GetObject("btnNavFirst"); } }
        internal static Bitmap btnNavInfoTip { get { return (Bitmap)ResourceManager.GetObject("btnNavInfoTip"); } }
        internal static Bitmap btnNavLast { get { return (Bitmap)ResourceManager.GetObject("btnNavLast"); } }
        internal static Bitmap btnNavNOReset { get { return (Bitmap)ResourceManager.GetObject("btnNavNOReset"); } }
        internal static Bitmap btnNavNext { get { return (Bitmap)ResourceManager.GetObject("btnNavNext"); } }
        internal static Bitmap btnNavPrev { get { return (Bitmap)ResourceManager.GetObject("btnNavPrev"); } }
        internal static Bitmap btnNavPrint { get { return (Bitmap)ResourceManager.GetObject("btnNavPrint"); } }
        internal static Bitmap btnPrint { get { return (Bitmap)ResourceManager.GetObject("btnPrint"); } }
        internal static Bitmap btnSave { get { return (Bitmap)ResourceManager.GetObject("btnSave"); } }
        internal static Bitmap btn_close { get { return (Bitmap)ResourceManager.GetObject("btn_close"); } }
        internal static Bitmap btn_framework { get { return (Bitmap)ResourceManager.GetObject("btn_framework"); } }
        internal static Bitmap btn_sjhy { get { return (Bitmap)ResourceManager.GetObject("btn_sjhy"); } }
        internal static Bitmap btn_sjtb { get { return (Bitmap)ResourceManager.GetObject("btn_sjtb"); } }
        internal static Bitmap btn_tssb { get { return (Bitmap)ResourceManager.GetObject("btn_tssb"); } }
        internal static Bitmap cancel_wl { get { return (Bitmap)ResourceManager.GetObject("cancel_wl"); } }
        /// <summary>
        /// Matches both rules; the property is found first and is typed Bitmap, so a Bitmap comes
        /// back just as for any "icon&lt;N&gt;" name.
        /// </summary>
        internal static Bitmap icon35 { get { return (Bitmap)ResourceManager.GetObject("icon35"); } }
        internal static Bitmap info_point { get { return (Bitmap)ResourceManager.GetObject("info_point"); } }
        internal static Bitmap label_bg { get { return (Bitmap)ResourceManager.GetObject("label_bg"); } }
        internal static Bitmap login { get { return (Bitmap)ResourceManager.GetObject("login"); } }
        /// <summary>
        /// Digits inside a name need no parsing; only names that begin with "icon" are parsed.
        /// </summary>
        internal static Bitmap login20150720 { get { return (Bitmap)ResourceManager.GetObject("login20150720"); } }
        internal static Bitmap login20151013 { get { return (Bitmap)ResourceManager.GetObject("login20151013"); } }
        internal static Bitmap login3 { get { return (Bitmap)ResourceManager.GetObject("login3"); } }
        internal static Bitmap login_HD { get { return (Bitmap)ResourceManager.GetObject("login_HD"); } }
        internal static Bitmap login_dl { get { return (Bitmap)ResourceManager.GetObject("login_dl"); } }
        internal static Bitmap login_net { get { return (Bitmap)ResourceManager.GetObject("login_net"); } }
        internal static Bitmap login_sj { get { return (Bitmap)ResourceManager.GetObject("login_sj"); } }
        internal static Bitmap login_u { get { return (Bitmap)ResourceManager.GetObject("login_u"); } }
        internal static Bitmap login_wl { get { return (Bitmap)ResourceManager.GetObject("login_wl"); } }
        internal static Bitmap login_zq { get { return (Bitmap)ResourceManager.GetObject("login_zq"); } }
        internal static Bitmap mainBg { get { return (Bitmap)ResourceManager.GetObject("mainBg"); } }
        internal static Bitmap mainBg0 { get { return (Bitmap)ResourceManager.GetObject("mainBg0"); } }
        internal static Bitmap mainBg1 { get { return (Bitmap)ResourceManager.GetObject("mainBg1"); } }
        internal static Bitmap mainBg2 { get { return (Bitmap)ResourceManager.GetObject("mainBg2"); } }
        internal static Bitmap mainBg3 { get { return (Bitmap)ResourceManager.GetObject("mainBg3"); } }
        internal static Bitmap sdkpw { get { return (Bitmap)ResourceManager.GetObject("sdkpw"); } }
        /// <summary>
        /// The one Icon among these later Bitmap properties; its type alone makes GetObject build
        /// an Icon for "setup".
        /// </summary>
        internal static Icon setup { get { return (Icon)ResourceManager.GetObject("setup"); } }
        internal static Bitmap spdm_cx { get { return (Bitmap)ResourceManager.GetObject("spdm_cx"); } }
        internal static Bitmap spdm_cy { get { return (Bitmap)ResourceManager.GetObject("spdm_cy"); } }
        internal static Bitmap spdm_gx { get { return (Bitmap)ResourceManager.GetObject("spdm_gx"); } }
        internal static Bitmap splash { get { return (Bitmap)ResourceManager.GetObject("splash"); } }
        internal static Bitmap splash20150720 { get { return (Bitmap)ResourceManager.GetObject("splash20150720"); } }
        internal static Bitmap splash20150720_old { get { return (Bitmap)ResourceManager.GetObject("splash20150720_old"); } }
        internal static Bitmap splash31 { get { return (Bitmap)ResourceManager.GetObject("splash31"); } }
        internal static Bitmap splash32 { get { return (Bitmap)ResourceManager.GetObject("splash32"); } }
        internal static Bitmap splash32_zq { get { return (Bitmap)ResourceManager.GetObject("splash32_zq"); } }
        internal static Bitmap splash_dj { get { return (Bitmap)ResourceManager.GetObject("splash_dj"); } }
        internal static Bitmap split0 { get { return (Bitmap)ResourceManager.GetObject("split0"); } }
        internal static Bitmap start_bg { get { return (Bitmap)ResourceManager.GetObject("start_bg"); } }
        internal static Bitmap start_gw { get { return (Bitmap)ResourceManager.GetObject("start_gw"); } }
        internal static Bitmap start_left { get { return (Bitmap)ResourceManager.GetObject("start_left"); } }
        internal static Bitmap start_phone { get { return (Bitmap)ResourceManager.GetObject("start_phone"); } }
        internal static Bitmap start_tel { get { return (Bitmap)ResourceManager.GetObject("start_tel"); } }
        internal static Bitmap start_top { get { return (Bitmap)ResourceManager.GetObject("start_top"); } }
        internal static Bitmap start_top1 { get { return (Bitmap)ResourceManager.GetObject("start_top1"); } }
        internal static Bitmap start_top_dl { get { return (Bitmap)ResourceManager.GetObject("start_top_dl"); } }
        internal static Bitmap start_top_new { get { return (Bitmap)ResourceManager.GetObject("start_top_new"); } }
        internal static Bitmap start_top_u { get { return (Bitmap)ResourceManager.GetObject("start_top_u"); } }
        internal static Bitmap top_text { get { return (Bitmap)ResourceManager.GetObject("top_text"); } }
        internal static Bitmap u_background { get { return (Bitmap)ResourceManager.GetObject("u_background"); } }
        internal static Bitmap usr_admin { get { return (Bitmap)ResourceManager.GetObject("usr_admin"); } }
        internal static Bitmap usr_new { get { return (Bitmap)ResourceManager.GetObject("usr_new"); } }
        internal static Bitmap usr_normal { get { return (Bitmap)ResourceManager.GetObject("usr_normal"); } }
        /// <summary>
        /// A picture added here needs both a property and the same name in its string, since the
        /// property itself is what makes the name known to the lookup.
        /// </summary>
        internal static Bitmap waiting { get { return (Bitmap)ResourceManager.GetObject("waiting"); } }
    }
}
