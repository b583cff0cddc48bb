// The images of the program. The art is missing: every image, named or looked up by key, is a blank placeholder.
using System.Drawing;
using System.Globalization;

namespace App.Images
{
    public class ImageResources
    {
        /// <summary>
        /// Null until ResourceManager is first read. The ?? assignment then stores one
        /// BlankImageManager, and every later read returns that same one.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Every member is static. The protected constructor stops outside code from creating
        /// instances but still allows subclasses.
        /// </summary>
        protected ImageResources() { }

        /// <summary>
        /// Typed as the base ResourceManager, so callers see only its members. The blank images
        /// come from the GetObject overrides below.
        /// </summary>
        public static global::System.Resources.ResourceManager ResourceManager => resourceMan ?? (resourceMan = new BlankImageManager());

        /// <summary>
        /// The cast always holds, because BlankImageManager returns a Bitmap for any name. Each
        /// call yields a new Bitmap, so two reads of one property give two separate objects, and
        /// disposing one leaves the other usable.
        /// </summary>
        private static Bitmap Load(string name) => (Bitmap)ResourceManager.GetObject(name);

        private sealed class BlankImageManager : global::System.Resources.ResourceManager
        {
            /// <summary>
            /// Forwards with a null culture, so both overloads give the same result.
            /// </summary>
            public override object GetObject(string name) => GetObject(name, null);

            /// <summary>
            /// Name and culture are ignored. Any key, including one that no property uses, gives a
            /// new 16×16 bitmap and never null.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture) => new Bitmap(16, 16);
        }

        /// <summary>
        /// Every property passes nameof of itself, so the lookup key is exactly the property name
        /// and follows it through a rename. With the blank manager, the key has no effect on the
        /// image.
        /// </summary>
        public static Bitmap ChatGPT_Logo_svg16x16 => Load(nameof(ChatGPT_Logo_svg16x16));
        public static Bitmap MySQL_Logo => Load(nameof(MySQL_Logo));
        /// <summary>
        /// The key keeps the non-ASCII letters of the name exactly as written.
        /// </summary>
        public static Bitmap MySQL자료형 => Load(nameof(MySQL자료형));
        public static Bitmap ORACLE자료형 => Load(nameof(ORACLE자료형));
        /// <summary>
        /// Sizes in names are not honoured: SplashImage1024, like every other property, returns a
        /// 16×16 image, so layout based on the returned Width and Height sees 16.
        /// </summary>
        public static Bitmap SplashImage1024 => Load(nameof(SplashImage1024));
        /// <summary>
        /// Also 16 wide, not 32.
        /// </summary>
        public static Bitmap ai_icon32x16 => Load(nameof(ai_icon32x16));
        public static Bitmap ai_icon32x16_normal => Load(nameof(ai_icon32x16_normal));
        /// <summary>
        /// arrow3_normal1, arrow3_over and arrow3_press return images with identical content, so
        /// swapping among them changes the object but not what is drawn.
        /// </summary>
        public static Bitmap arrow3_normal1 => Load(nameof(arrow3_normal1));
        public static Bitmap arrow3_over => Load(nameof(arrow3_over));
        public static Bitmap arrow3_press => Load(nameof(arrow3_press));
        public static Bitmap check => Load(nameof(check));
        public static Bitmap key => Load(nameof(key));
        public static Bitmap logo가로1 => Load(nameof(logo가로1));
        public static Bitmap logo가로2 => Load(nameof(logo가로2));
        public static Bitmap mssql_white2 => Load(nameof(mssql_white2));
        public static Bitmap mssql자료형_conv_11 => Load(nameof(mssql자료형_conv_11));
        public static Bitmap oracle => Load(nameof(oracle));
        public static Bitmap section_line_icon => Load(nameof(section_line_icon));
        public static Bitmap splitter => Load(nameof(splitter));
        /// <summary>
        /// Each _normal, _over and _select group below follows the same pattern: distinct objects
        /// with the same blank content.
        /// </summary>
        public static Bitmap sub_add_ett_btn_icon_normal => Load(nameof(sub_add_ett_btn_icon_normal));
        public static Bitmap sub_add_ett_btn_icon_over => Load(nameof(sub_add_ett_btn_icon_over));
        public static Bitmap sub_add_ett_btn_icon_select => Load(nameof(sub_add_ett_btn_icon_select));
        public static Bitmap sub_add_image_icon_normal => Load(nameof(sub_add_image_icon_normal));
        public static Bitmap sub_add_image_icon_over => Load(nameof(sub_add_image_icon_over));
        public static Bitmap sub_add_image_icon_select => Load(nameof(sub_add_image_icon_select));
        public static Bitmap sub_add_memo_icon_normal => Load(nameof(sub_add_memo_icon_normal));
        public static Bitmap sub_add_memo_icon_over => Load(nameof(sub_add_memo_icon_over));
        public static Bitmap sub_add_memo_icon_select => Load(nameof(sub_add_memo_icon_select));
        public static Bitmap sub_align_bottom_normal => Load(nameof(sub_align_bottom_normal));
        public static Bitmap sub_align_bottom_over => Load(nameof(sub_align_bottom_over));
        public static Bitmap sub_align_bottom_select => Load(nameof(sub_align_bottom_select));
        public static Bitmap sub_align_height_center_normal => Load(nameof(sub_align_height_center_normal));
        public static Bitmap sub_align_height_center_over => Load(nameof(sub_align_height_center_over));
        public static Bitmap sub_align_height_center_select => Load(nameof(sub_align_height_center_select));
        public static Bitmap sub_align_left_normal => Load(nameof(sub_align_left_normal));
        public static Bitmap sub_align_left_over => Load(nameof(sub_align_left_over));
        public static Bitmap sub_align_left_select => Load(nameof(sub_align_left_select));
        public static Bitmap sub_align_right_normal => Load(nameof(sub_align_right_normal));
        public static Bitmap sub_align_right_over => Load(nameof(sub_align_right_over));
        public static Bitmap sub_align_right_select => Load(nameof(sub_align_right_select));
        public static Bitmap sub_align_top_normal => Load(nameof(sub_align_top_normal));
        public static Bitmap sub_align_top_over => Load(nameof(sub_align_top_over));
        public static Bitmap sub_align_top_select => Load(nameof(sub_align_top_select));
        public static Bitmap sub_align_width_center_normal => Load(nameof(sub_align_width_center_normal));
        public static Bitmap sub_align_width_center_over => Load(nameof(sub_align_width_center_over));
        public static Bitmap sub_align_width_center_select => Load(nameof(sub_align_width_center_select));
        /// <summary>
        /// Exists only in a _select form, with no _normal or _over partner.
        /// </summary>
        public static Bitmap sub_all_change_select => Load(nameof(sub_all_change_select));
        public static Bitmap sub_color_sample_2_btn_icon_normal => Load(nameof(sub_color_sample_2_btn_icon_normal));
        public static Bitmap sub_color_sample_2_btn_icon_over => Load(nameof(sub_color_sample_2_btn_icon_over));
        public static Bitmap sub_color_sample_2_btn_icon_select => Load(nameof(sub_color_sample_2_btn_icon_select));
        public static Bitmap sub_copy_btn_icon_normal => Load(nameof(sub_copy_btn_icon_normal));
        public static Bitmap sub_copy_btn_icon_over => Load(nameof(sub_copy_btn_icon_over));
        public static Bitmap sub_copy_btn_icon_select => Load(nameof(sub_copy_btn_icon_select));
        public static Bitmap sub_create_db_normal => Load(nameof(sub_create_db_normal));
        public static Bitmap sub_create_db_over => Load(nameof(sub_create_db_over));
        public static Bitmap sub_create_db_select => Load(nameof(sub_create_db_select));
        public static Bitmap sub_cut_btn_icon_normal => Load(nameof(sub_cut_btn_icon_normal));
        public static Bitmap sub_cut_btn_icon_over => Load(nameof(sub_cut_btn_icon_over));
        public static Bitmap sub_cut_btn_icon_select => Load(nameof(sub_cut_btn_icon_select));
        public static Bitmap sub_edit_normal => Load(nameof(sub_edit_normal));
        public static Bitmap sub_edit_over => Load(nameof(sub_edit_over));
        public static Bitmap sub_edit_select => Load(nameof(sub_edit_select));
        public static Bitmap sub_ett_child_line_icon_normal => Load(nameof(sub_ett_child_line_icon_normal));
        public static Bitmap sub_ett_child_line_icon_over => Load(nameof(sub_ett_child_line_icon_over));
        public static Bitmap sub_ett_child_line_icon_select => Load(nameof(sub_ett_child_line_icon_select));
        public static Bitmap sub_ett_parent_line_icon_normal => Load(nameof(sub_ett_parent_line_icon_normal));
        public static Bitmap sub_ett_parent_line_icon_over => Load(nameof(sub_ett_parent_line_icon_over));
        public static Bitmap sub_ett_parent_line_icon_select => Load(nameof(sub_ett_parent_line_icon_select));
        /// <summary>
        /// The file properties also exist only in _select forms, most with a trailing number. The
        /// key is the full name with that number, such as sub_file_new_btn_icon_select1.
        /// </summary>
        public static Bitmap sub_file_new_btn_icon_select1 => Load(nameof(sub_file_new_btn_icon_select1));
        public static Bitmap sub_file_open_btn_icon_select => Load(nameof(sub_file_open_btn_icon_select));
        public static Bitmap sub_file_open_btn_icon_select1 => Load(nameof(sub_file_open_btn_icon_select1));
        public static Bitmap sub_file_save_as_btn_icon_select1 => Load(nameof(sub_file_save_as_btn_icon_select1));
        public static Bitmap sub_file_save_btn_icon_select1 => Load(nameof(sub_file_save_btn_icon_select1));
        public static Bitmap sub_fit_btn_icon_normal => Load(nameof(sub_fit_btn_icon_normal));
        public static Bitmap sub_fit_btn_icon_over => Load(nameof(sub_fit_btn_icon_over));
        /// <summary>
        /// The key carries the trailing 2. A lookup by the name without it would still return a
        /// blank image through the manager, though no property uses that name.
        /// </summary>
        public static Bitmap sub_fit_btn_icon_select2 => Load(nameof(sub_fit_btn_icon_select2));
        public static Bitmap sub_info_normal => Load(nameof(sub_info_normal));
        public static Bitmap sub_info_over => Load(nameof(sub_info_over));
        public static Bitmap sub_info_select => Load(nameof(sub_info_select));
        public static Bitmap sub_paste_btn_icon_normal => Load(nameof(sub_paste_btn_icon_normal));
        public static Bitmap sub_paste_btn_icon_over => Load(nameof(sub_paste_btn_icon_over));
        public static Bitmap sub_paste_btn_icon_select => Load(nameof(sub_paste_btn_icon_select));
        public static Bitmap sub_picture_btn_icon_normal => Load(nameof(sub_picture_btn_icon_normal));
        public static Bitmap sub_picture_btn_icon_over => Load(nameof(sub_picture_btn_icon_over));
        public static Bitmap sub_picture_btn_icon_select => Load(nameof(sub_picture_btn_icon_select));
        public static Bitmap sub_rgb_icon => Load(nameof(sub_rgb_icon));
        public static Bitmap sub_screen_shot_normal => Load(nameof(sub_screen_shot_normal));
        public static Bitmap sub_screen_shot_over => Load(nameof(sub_screen_shot_over));
        public static Bitmap sub_screen_shot_select => Load(nameof(sub_screen_shot_select));
        public static Bitmap sub_sql_play_normal => Load(nameof(sub_sql_play_normal));
        public static Bitmap sub_sql_play_over => Load(nameof(sub_sql_play_over));
        public static Bitmap sub_sql_play_select => Load(nameof(sub_sql_play_select));
        public static Bitmap sub_stamp_normal => Load(nameof(sub_stamp_normal));
        public static Bitmap sub_stamp_over => Load(nameof(sub_stamp_over));
        public static Bitmap sub_stamp_select => Load(nameof(sub_stamp_select));
        public static Bitmap sub_trash_btn_icon_normal => Load(nameof(sub_trash_btn_icon_normal));
        public static Bitmap sub_trash_btn_icon_over => Load(nameof(sub_trash_btn_icon_over));
        /// <summary>
        /// sub_trash_btn_icon_over and sub_trash_btn_icon_over1 are separate properties with
        /// separate keys, and each returns its own new bitmap.
        /// </summary>
        public static Bitmap sub_trash_btn_icon_over1 => Load(nameof(sub_trash_btn_icon_over1));
        public static Bitmap sub_trash_btn_icon_select => Load(nameof(sub_trash_btn_icon_select));
        public static Bitmap sub_zoom_in_btn_icon_select => Load(nameof(sub_zoom_in_btn_icon_select));
        /// <summary>
        /// The 25x72 in the name is not the returned size; this is 16×16 like the rest.
        /// </summary>
        public static Bitmap top_main_btn_25x72_bg_line_select => Load(nameof(top_main_btn_25x72_bg_line_select));
        /// <summary>
        /// The top_main groups follow the same _normal, _over, _select pattern as the sub_ groups.
        /// </summary>
        public static Bitmap top_main_close_btn_icon_normal => Load(nameof(top_main_close_btn_icon_normal));
        public static Bitmap top_main_close_btn_icon_over => Load(nameof(top_main_close_btn_icon_over));
        public static Bitmap top_main_close_btn_icon_select => Load(nameof(top_main_close_btn_icon_select));
        public static Bitmap top_main_reduction_btn_icon_normal => Load(nameof(top_main_reduction_btn_icon_normal));
        public static Bitmap top_main_reduction_btn_icon_over => Load(nameof(top_main_reduction_btn_icon_over));
        public static Bitmap top_main_reduction_btn_icon_select => Load(nameof(top_main_reduction_btn_icon_select));
        public static Bitmap top_main_window_btn_icon_normal => Load(nameof(top_main_window_btn_icon_normal));
        public static Bitmap top_main_window_btn_icon_over => Load(nameof(top_main_window_btn_icon_over));
        public static Bitmap top_main_window_btn_icon_select => Load(nameof(top_main_window_btn_icon_select));
        public static Bitmap top_main_window_btn_min_icon_normal => Load(nameof(top_main_window_btn_min_icon_normal));
        public static Bitmap top_main_window_btn_min_icon_over => Load(nameof(top_main_window_btn_min_icon_over));
        public static Bitmap top_main_window_btn_min_icon_select => Load(nameof(top_main_window_btn_min_icon_select));
        /// <summary>
        /// The height in the name is not honoured either: Height is 16.
        /// </summary>
        public static Bitmap yellowERDLogo_height20px => Load(nameof(yellowERDLogo_height20px));
    }
}
