
/*
 * Holds string constants that name asset bundles and the files packed in each one, so other code
 * can refer to a bundle or an asset by identifier instead of by a typed path. Each nested class of
 * the partial class AB stands for one bundle. Its NAME gives the bundle file, and every asset has
 * two constants: a bare file name and a full assetPath derived from NAME. None of the classes has
 * behaviour or shared state, and nothing needs to be called in any order. What ties them together
 * is the naming scheme that every entry follows, which a maintainer must copy exactly when adding
 * or renaming bundles and assets.
 */
namespace BrinoVex
{
    public sealed partial class AB
    {
        /// <summary>
        /// Each nested class describes one bundle. NAME is the bundle file, and every asset has two
        /// constants: the bare file name and its assetPath. The assetPath is NAME without ".ab",
        /// then "/", then the file name. For example, "ui_art/adventure/publicico.ab" plus
        /// "leftico_chouse.png" gives "ui_art/adventure/publicico/leftico_chouse.png". Keep both
        /// constants of a pair in step when renaming an asset.
        /// </summary>
        public sealed class UI_ART_ADVENTURE_PUBLICICO
        {
		    /// <summary>
		    /// Bundle names here are all lower case, while file names keep their mixed case. Copy a
		    /// file name's case exactly, because lookups by string can miss on case-sensitive file
		    /// systems.
		    /// </summary>
		    public const string NAME =  "ui_art/adventure/publicico.ab";
            /// <summary>
            /// The bare name is how the asset is known inside publicico.ab, and the assetPath below
            /// adds the folder part. Both constants must name the same file, because a caller may
            /// use either one depending on how it looks the asset up.
            /// </summary>
            public const string leftico_chouse_png = "leftico_chouse.png";
            /// <summary>
            /// These are const fields, so their values are copied into every caller at compile
            /// time. Any assembly that reads them must be rebuilt after a value changes, or it
            /// keeps the old string.
            /// </summary>
            public const string leftico_chouse_png_assetPath = "ui_art/adventure/publicico/leftico_chouse.png";
		 
            /// <summary>
            /// Most images in this bundle come as down and up pairs that share a stem, as
            /// leftico_main_down and leftico_main_up do here. Adding a new state image therefore
            /// means adding two pairs of constants, four lines in all.
            /// </summary>
            public const string leftico_main_down_png = "leftico_main_down.png";
            /// <summary>
            /// The path is built as NAME without ".ab", then "/", then the file name:
            /// "ui_art/adventure/publicico" + "/" + "leftico_main_down.png" gives exactly this
            /// value.
            /// </summary>
            public const string leftico_main_down_png_assetPath = "ui_art/adventure/publicico/leftico_main_down.png";
		 
            public const string leftico_main_up_png = "leftico_main_up.png";
            public const string leftico_main_up_png_assetPath = "ui_art/adventure/publicico/leftico_main_up.png";
		 
            /// <summary>
            /// Practice follows the same down and up pattern as main, and trial does too below, so
            /// all three leftico stems have both states listed.
            /// </summary>
            public const string leftico_practice_down_png = "leftico_practice_down.png";
            public const string leftico_practice_down_png_assetPath = "ui_art/adventure/publicico/leftico_practice_down.png";
		 
            public const string leftico_practice_up_png = "leftico_practice_up.png";
            public const string leftico_practice_up_png_assetPath = "ui_art/adventure/publicico/leftico_practice_up.png";
		 
            public const string leftico_trial_down_png = "leftico_trial_down.png";
            public const string leftico_trial_down_png_assetPath = "ui_art/adventure/publicico/leftico_trial_down.png";
		 
            public const string leftico_trial_up_png = "leftico_trial_up.png";
            public const string leftico_trial_up_png_assetPath = "ui_art/adventure/publicico/leftico_trial_up.png";
		 
            /// <summary>
            /// raceIco runs from 1 to 4 with no zero entry. A name built as "raceIco_" + n + ".png"
            /// is listed only for n from 1 to 4, so n = 0 or n = 5 names a file this bundle does
            /// not hold.
            /// </summary>
            public const string raceIco_1_png = "raceIco_1.png";
            public const string raceIco_1_png_assetPath = "ui_art/adventure/publicico/raceIco_1.png";
		 
            public const string raceIco_2_png = "raceIco_2.png";
            public const string raceIco_2_png_assetPath = "ui_art/adventure/publicico/raceIco_2.png";
		 
            public const string raceIco_3_png = "raceIco_3.png";
            public const string raceIco_3_png_assetPath = "ui_art/adventure/publicico/raceIco_3.png";
		 
            public const string raceIco_4_png = "raceIco_4.png";
            public const string raceIco_4_png_assetPath = "ui_art/adventure/publicico/raceIco_4.png";
		 
            /// <summary>
            /// Among the rightico stems, count and reward have down and up files, but close has a
            /// single image. Appending "_down" or "_up" to close gives "rightico_close_down.png",
            /// which is not listed.
            /// </summary>
            public const string rightico_close_png = "rightico_close.png";
            public const string rightico_close_png_assetPath = "ui_art/adventure/publicico/rightico_close.png";
		 
            public const string rightico_count_down_png = "rightico_count_down.png";
            public const string rightico_count_down_png_assetPath = "ui_art/adventure/publicico/rightico_count_down.png";
		 
            public const string rightico_count_up_png = "rightico_count_up.png";
            public const string rightico_count_up_png_assetPath = "ui_art/adventure/publicico/rightico_count_up.png";
		 
            public const string rightico_reward_down_png = "rightico_reward_down.png";
            public const string rightico_reward_down_png_assetPath = "ui_art/adventure/publicico/rightico_reward_down.png";
		 
            public const string rightico_reward_up_png = "rightico_reward_up.png";
            public const string rightico_reward_up_png_assetPath = "ui_art/adventure/publicico/rightico_reward_up.png";
		 
            /// <summary>
            /// The capital N is part of both the value and the identifier. Because lookups compare
            /// the string, "right_next_btn.png" in lower case is a different name and is not in
            /// this bundle.
            /// </summary>
            public const string right_Next_btn_png = "right_Next_btn.png";
            public const string right_Next_btn_png_assetPath = "ui_art/adventure/publicico/right_Next_btn.png";
        }
	 
        /// <summary>
        /// Each class name is the bundle path in upper case, with "/" and "." turned into "_". The
        /// class is partial, so other parts of AB may declare more nested classes, and a second
        /// bundle mapping to the same name would not compile.
        /// </summary>
        public sealed class UI_ART_ARTLOGIN_LOGINASSITBUTTON
        {
		    /// <summary>
		    /// The path segment "loginassitbutton" appears in NAME, in the class name and in every
		    /// assetPath below. Changing it means renaming the class and rewriting all of those
		    /// values together, or the pairs fall out of step.
		    /// </summary>
		    public const string NAME =  "ui_art/artlogin/loginassitbutton.ab";
            /// <summary>
            /// A C# identifier cannot start with a digit, so a leading "_" is added to the name
            /// while the string value keeps the real file name.
            /// </summary>
            public const string _1_0000_Menu_choosebtn_light_png = "1_0000_Menu_choosebtn_light.png";
            /// <summary>
            /// The leading "_" exists only in the identifier. The assetPath uses the file name
            /// unchanged, so it ends in "/1_0000_Menu_choosebtn_light.png" with no underscore
            /// before the 1.
            /// </summary>
            public const string _1_0000_Menu_choosebtn_light_png_assetPath = "ui_art/artlogin/loginassitbutton/1_0000_Menu_choosebtn_light.png";
		 
            /// <summary>
            /// The numbered prefix is zero-padded to four digits (0000, 0001, 0002). Because of the
            /// padding, character order and numeric order agree here, unlike the bare numbers in
            /// the detailstrait bundle.
            /// </summary>
            public const string _1_0001_Menu_choosebtn_light_4_png = "1_0001_Menu_choosebtn_light_4.png";
            public const string _1_0001_Menu_choosebtn_light_4_png_assetPath = "ui_art/artlogin/loginassitbutton/1_0001_Menu_choosebtn_light_4.png";
		 
            /// <summary>
            /// The third numbered image ends in "menuA" where the first two end in "light". The
            /// only part all three share is "_Menu_choosebtn_" after the number.
            /// </summary>
            public const string _1_0002_Menu_choosebtn_menuA_png = "1_0002_Menu_choosebtn_menuA.png";
            public const string _1_0002_Menu_choosebtn_menuA_png_assetPath = "ui_art/artlogin/loginassitbutton/1_0002_Menu_choosebtn_menuA.png";
		 
            /// <summary>
            /// Only the up state is listed for logintype. No down, hover or press image exists for
            /// it in this bundle.
            /// </summary>
            public const string btn_logintype_up_png = "btn_logintype_up.png";
            public const string btn_logintype_up_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_logintype_up.png";
		 
            /// <summary>
            /// The log, reg and rtn stems each come as a default, hover and press triple. A button
            /// that changes image by state needs all three names from this same bundle.
            /// </summary>
            public const string btn_log_default_png = "btn_log_default.png";
            public const string btn_log_default_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_log_default.png";
		 
            public const string btn_log_hover_png = "btn_log_hover.png";
            public const string btn_log_hover_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_log_hover.png";
		 
            public const string btn_log_press_png = "btn_log_press.png";
            public const string btn_log_press_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_log_press.png";
		 
            public const string btn_reg_default_png = "btn_reg_default.png";
            public const string btn_reg_default_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_reg_default.png";
		 
            public const string btn_reg_hover_png = "btn_reg_hover.png";
            public const string btn_reg_hover_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_reg_hover.png";
		 
            public const string btn_reg_press_png = "btn_reg_press.png";
            public const string btn_reg_press_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_reg_press.png";
		 
            /// <summary>
            /// The identifier copies the file name's spelling character for character. The file
            /// name is the value that must match the asset.
            /// </summary>
            public const string btn_rtn_defualt_png = "btn_rtn_defualt.png";
            public const string btn_rtn_defualt_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_rtn_defualt.png";
		 
            public const string btn_rtn_hover_png = "btn_rtn_hover.png";
            public const string btn_rtn_hover_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_rtn_hover.png";
		 
            public const string btn_rtn_press_png = "btn_rtn_press.png";
            public const string btn_rtn_press_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_rtn_press.png";
		 
            /// <summary>
            /// The two setting images have no state variants. Each is a single file, so a state
            /// suffix must not be added to either.
            /// </summary>
            public const string btn_setting_affirm_png = "btn_setting_affirm.png";
            public const string btn_setting_affirm_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_setting_affirm.png";
		 
            public const string btn_setting_changeac_png = "btn_setting_changeac.png";
            public const string btn_setting_changeac_png_assetPath = "ui_art/artlogin/loginassitbutton/btn_setting_changeac.png";
        }
	 
        /// <summary>
        /// Names in this bundle start with a capital "Btn_", while the sibling login bundle uses
        /// lower-case "btn_". A constant from one class never resolves to an asset of the other,
        /// because every assetPath carries its own bundle's folder.
        /// </summary>
        public sealed class UI_ART_ARTLOGIN_LOGINBUTTON
        {
		    /// <summary>
		    /// The ".ab" extension does not appear in the class name.
		    /// "ui_art/artlogin/loginbutton.ab" maps to UI_ART_ARTLOGIN_LOGINBUTTON in upper case,
		    /// with "/" turned into "_".
		    /// </summary>
		    public const string NAME =  "ui_art/artlogin/loginbutton.ab";
            /// <summary>
            /// The txt images are uneven. log has default, disable and hover, but no press. reg has
            /// disable and hover, but no default. Check this list before building a txt name for a
            /// state.
            /// </summary>
            public const string Btn_log_default_txt_png = "Btn_log_default_txt.png";
            public const string Btn_log_default_txt_png_assetPath = "ui_art/artlogin/loginbutton/Btn_log_default_txt.png";
		 
            public const string Btn_log_disable_txt_png = "Btn_log_disable_txt.png";
            public const string Btn_log_disable_txt_png_assetPath = "ui_art/artlogin/loginbutton/Btn_log_disable_txt.png";
		 
            public const string Btn_log_hover_txt_png = "Btn_log_hover_txt.png";
            public const string Btn_log_hover_txt_png_assetPath = "ui_art/artlogin/loginbutton/Btn_log_hover_txt.png";
		 
            /// <summary>
            /// The value reads "disabale", while the txt entries read "disable". Building
            /// "Btn_main_" + "disable" + ".png" therefore matches nothing here. Use the constant
            /// rather than typing the name.
            /// </summary>
            public const string Btn_main_disabale_png = "Btn_main_disabale.png";
            public const string Btn_main_disabale_png_assetPath = "ui_art/artlogin/loginbutton/Btn_main_disabale.png";
		 
            /// <summary>
            /// The main log and main reg buttons each have only default and press images. No hover
            /// image is listed for either, and both share the single disabled image above.
            /// </summary>
            public const string Btn_main_log_default_png = "Btn_main_log_default.png";
            public const string Btn_main_log_default_png_assetPath = "ui_art/artlogin/loginbutton/Btn_main_log_default.png";
		 
            public const string Btn_main_log_press_png = "Btn_main_log_press.png";
            public const string Btn_main_log_press_png_assetPath = "ui_art/artlogin/loginbutton/Btn_main_log_press.png";
		 
            public const string Btn_main_reg_default_png = "Btn_main_reg_default.png";
            public const string Btn_main_reg_default_png_assetPath = "ui_art/artlogin/loginbutton/Btn_main_reg_default.png";
		 
            public const string Btn_main_reg_press_png = "Btn_main_reg_press.png";
            public const string Btn_main_reg_press_png_assetPath = "ui_art/artlogin/loginbutton/Btn_main_reg_press.png";
		 
            public const string Btn_reg_disable_txt_png = "Btn_reg_disable_txt.png";
            public const string Btn_reg_disable_txt_png_assetPath = "ui_art/artlogin/loginbutton/Btn_reg_disable_txt.png";
		 
            public const string Btn_reg_hover_txt_png = "Btn_reg_hover_txt.png";
            public const string Btn_reg_hover_txt_png_assetPath = "ui_art/artlogin/loginbutton/Btn_reg_hover_txt.png";
        }
	 
        /// <summary>
        /// This bundle mixes textures with a material, a timeline asset and a shader. Its entries
        /// are not only images.
        /// </summary>
        public sealed class UI_ART_ARTMIANINTERFACE_NEWMAININTER
        {
		    /// <summary>
		    /// The folder segment "artmianinterface" appears in NAME, in the class name and in
		    /// every assetPath below. References must use it as written to reach these assets.
		    /// </summary>
		    public const string NAME =  "ui_art/artmianinterface/newmaininter.ab";
            /// <summary>
            /// Two bare icon names open the list. Every other image uses the "img_main" stem, but
            /// img_mainad has no underscore after "main", so a search for the prefix "img_main_"
            /// does not find it.
            /// </summary>
            public const string iconduizhan_png = "iconduizhan.png";
            public const string iconduizhan_png_assetPath = "ui_art/artmianinterface/newmaininter/iconduizhan.png";
		 
            public const string iconshoucang_png = "iconshoucang.png";
            public const string iconshoucang_png_assetPath = "ui_art/artmianinterface/newmaininter/iconshoucang.png";
		 
            public const string img_mainad_png = "img_mainad.png";
            public const string img_mainad_png_assetPath = "ui_art/artmianinterface/newmaininter/img_mainad.png";
		 
            /// <summary>
            /// Only "01" is listed for img_main_ad, and the zero padding is part of the value. A
            /// name built from the number 1 without padding, "img_main_ad1.png", is not in the
            /// bundle.
            /// </summary>
            public const string img_main_ad01_png = "img_main_ad01.png";
            public const string img_main_ad01_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_ad01.png";
		 
            /// <summary>
            /// Buttons A, B and C each have a matching buttonlight image with the same letter. The
            /// letter is upper case in both the value and the identifier, so "img_main_buttona.png"
            /// would not match.
            /// </summary>
            public const string img_main_buttonA_png = "img_main_buttonA.png";
            public const string img_main_buttonA_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_buttonA.png";
		 
            public const string img_main_buttonB_png = "img_main_buttonB.png";
            public const string img_main_buttonB_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_buttonB.png";
		 
            public const string img_main_buttonC_png = "img_main_buttonC.png";
            public const string img_main_buttonC_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_buttonC.png";
		 
            public const string img_main_buttonlightA_png = "img_main_buttonlightA.png";
            public const string img_main_buttonlightA_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_buttonlightA.png";
		 
            public const string img_main_buttonlightB_png = "img_main_buttonlightB.png";
            public const string img_main_buttonlightB_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_buttonlightB.png";
		 
            public const string img_main_buttonlightC_png = "img_main_buttonlightC.png";
            public const string img_main_buttonlightC_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_buttonlightC.png";
		 
            /// <summary>
            /// Circle images exist only for A and B, while the button images go up to C. A letter
            /// taken from the button set can therefore name a circle, "img_main_circleC.png", that
            /// is not listed.
            /// </summary>
            public const string img_main_circleA_png = "img_main_circleA.png";
            public const string img_main_circleA_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_circleA.png";
		 
            public const string img_main_circleB_png = "img_main_circleB.png";
            public const string img_main_circleB_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_circleB.png";
		 
            public const string img_main_taskbutton_png = "img_main_taskbutton.png";
            public const string img_main_taskbutton_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_taskbutton.png";
		 
            /// <summary>
            /// There is no img_main_underA. This pair is made of the unlettered name and underB, so
            /// code that adds a letter to every variant must leave the first one bare.
            /// </summary>
            public const string img_main_under_png = "img_main_under.png";
            public const string img_main_under_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_under.png";
		 
            public const string img_main_underB_png = "img_main_underB.png";
            public const string img_main_underB_png_assetPath = "ui_art/artmianinterface/newmaininter/img_main_underB.png";
		 
            /// <summary>
            /// The same name pattern holds for non-image assets: the extension becomes the suffix,
            /// here "_mat", so names stay unique when two assets share a base name.
            /// </summary>
            public const string mainsceneback_mat = "mainsceneback.mat";
            /// <summary>
            /// The assetPath keeps the ".mat" extension, as every assetPath here keeps its
            /// extension. Only the identifier turns the dot into "_".
            /// </summary>
            public const string mainsceneback_mat_assetPath = "ui_art/artmianinterface/newmaininter/mainsceneback.mat";
		 
            /// <summary>
            /// A space in the file name becomes "_" in the identifier. The value keeps the space,
            /// so "New Timeline.playable" must be passed with the space.
            /// </summary>
            public const string New_Timeline_playable = "New Timeline.playable";
            /// <summary>
            /// The space also stays inside the full path, giving ".../newmaininter/New
            /// Timeline.playable". Any code that splits a path on whitespace would cut this value
            /// in two.
            /// </summary>
            public const string New_Timeline_playable_assetPath = "ui_art/artmianinterface/newmaininter/New Timeline.playable";
		 
            /// <summary>
            /// The shader is listed as an asset of this bundle like any texture. A material
            /// elsewhere that uses it depends on whichever bundle actually holds it.
            /// </summary>
            public const string NewUnlitShader_shader = "NewUnlitShader.shader";
            /// <summary>
            /// The extension ".shader" becomes the suffix "_shader", so NewUnlitShader_shader
            /// repeats the word. This follows the naming rule and is not a duplicate entry.
            /// </summary>
            public const string NewUnlitShader_shader_assetPath = "ui_art/artmianinterface/newmaininter/NewUnlitShader.shader";
        }
	 
        /// <summary>
        /// Only the three PersonBG images belong to this bundle. The back0 files below sit in a
        /// subfolder of the same path but are packed as a separate bundle.
        /// </summary>
        public sealed class UI_ART_ARTPERSON_BACKGROUND
        {
		    /// <summary>
		    /// background.ab and background/back0.ab share the prefix
		    /// "ui_art/artperson/background". That prefix alone does not tell which bundle holds an
		    /// assetPath; the next segment after it does.
		    /// </summary>
		    public const string NAME =  "ui_art/artperson/background.ab";
            /// <summary>
            /// The first image has no number and the others carry 2 and 3. The set is PersonBG,
            /// PersonBG2 and PersonBG3, so building "PersonBG1.png" finds nothing.
            /// </summary>
            public const string PersonBG_png = "PersonBG.png";
            public const string PersonBG_png_assetPath = "ui_art/artperson/background/PersonBG.png";
		 
            public const string PersonBG2_png = "PersonBG2.png";
            public const string PersonBG2_png_assetPath = "ui_art/artperson/background/PersonBG2.png";
		 
            public const string PersonBG3_png = "PersonBG3.png";
            public const string PersonBG3_png_assetPath = "ui_art/artperson/background/PersonBG3.png";
        }
	 
        /// <summary>
        /// A bundle of six images whose assetPaths all sit under "ui_art/artperson/left". It is a
        /// bundle of its own, separate from background.ab and back0.ab, even though all three share
        /// the artperson folder.
        /// </summary>
        public sealed class UI_ART_ARTPERSON_LEFT
        {
		    /// <summary>
		    /// The class name ends in LEFT because the path's last segment is "left":
		    /// "ui_art/artperson/left.ab" becomes UI_ART_ARTPERSON_LEFT.
		    /// </summary>
		    public const string NAME =  "ui_art/artperson/left.ab";
            /// <summary>
            /// The four blank-line names differ in spelling and case: "BalankBal", "Balnk",
            /// "BlankLine02" and "bloankLine". Each identifier matches its value exactly, so choose
            /// a constant by the value it holds rather than by guessing a name.
            /// </summary>
            public const string BalankBal_png = "BalankBal.png";
            public const string BalankBal_png_assetPath = "ui_art/artperson/left/BalankBal.png";
		 
            public const string Balnk_png = "Balnk.png";
            public const string Balnk_png_assetPath = "ui_art/artperson/left/Balnk.png";
		 
            public const string BlankLine02_png = "BlankLine02.png";
            public const string BlankLine02_png_assetPath = "ui_art/artperson/left/BlankLine02.png";
		 
            public const string bloankLine_png = "bloankLine.png";
            public const string bloankLine_png_assetPath = "ui_art/artperson/left/bloankLine.png";
		 
            /// <summary>
            /// goldCoin starts in lower case and SilverCoin in upper case, and the identifiers
            /// follow the values. A caller cannot get one name from the other just by swapping the
            /// metal word.
            /// </summary>
            public const string goldCoin_png = "goldCoin.png";
            public const string goldCoin_png_assetPath = "ui_art/artperson/left/goldCoin.png";
		 
            public const string SilverCoin_png = "SilverCoin.png";
            public const string SilverCoin_png_assetPath = "ui_art/artperson/left/SilverCoin.png";
        }
	 
        /// <summary>
        /// This is a separate bundle nested under the background folder. Its assets resolve to
        /// ".../background/back0/...", so loading background.ab does not make them available;
        /// back0.ab must be loaded as well.
        /// </summary>
        public sealed class UI_ART_ARTPERSON_BACKGROUND_BACK0
        {
		    /// <summary>
		    /// The bundle file itself sits at ".../background/back0.ab", inside the folder that
		    /// shares its name with background.ab. For the same reason, the class name adds BACK0
		    /// after BACKGROUND.
		    /// </summary>
		    public const string NAME =  "ui_art/artperson/background/back0.ab";
            /// <summary>
            /// This material is packed next to the back_ord textures. Renaming or moving any of
            /// them means updating both constants of each pair.
            /// </summary>
            public const string backWater_mat = "backWater.mat";
            public const string backWater_mat_assetPath = "ui_art/artperson/background/back0/backWater.mat";
		 
            /// <summary>
            /// back_ord runs from 01 to 08 with two-digit padding. A number n maps to "back_ord" +
            /// n.ToString("00") + ".png", so n = 3 gives "back_ord03.png", while n = 0 or n = 9
            /// names no listed file.
            /// </summary>
            public const string back_ord01_png = "back_ord01.png";
            public const string back_ord01_png_assetPath = "ui_art/artperson/background/back0/back_ord01.png";
		 
            public const string back_ord02_png = "back_ord02.png";
            public const string back_ord02_png_assetPath = "ui_art/artperson/background/back0/back_ord02.png";
		 
            public const string back_ord03_png = "back_ord03.png";
            public const string back_ord03_png_assetPath = "ui_art/artperson/background/back0/back_ord03.png";
		 
            public const string back_ord04_png = "back_ord04.png";
            public const string back_ord04_png_assetPath = "ui_art/artperson/background/back0/back_ord04.png";
		 
            public const string back_ord05_png = "back_ord05.png";
            public const string back_ord05_png_assetPath = "ui_art/artperson/background/back0/back_ord05.png";
		 
            public const string back_ord06_png = "back_ord06.png";
            public const string back_ord06_png_assetPath = "ui_art/artperson/background/back0/back_ord06.png";
		 
            public const string back_ord07_png = "back_ord07.png";
            public const string back_ord07_png_assetPath = "ui_art/artperson/background/back0/back_ord07.png";
		 
            public const string back_ord08_png = "back_ord08.png";
            /// <summary>
            /// This is the last of the eight frames. A ninth frame would need a new pair here with
            /// the same "back0" path segment, or it would resolve into background.ab instead.
            /// </summary>
            public const string back_ord08_png_assetPath = "ui_art/artperson/background/back0/back_ord08.png";
        }
	 
        /// <summary>
        /// The entries follow ordinal string order, so "10", "100" and "1000" come before "2".
        /// Position in this list is not numeric order.
        /// </summary>
        public sealed class UI_ART_CARDDETAILS_PHONE_DETAILSTRAIT
        {
		    /// <summary>
		    /// The lower-case path segment "carddetails_phone" becomes CARDDETAILS_PHONE in the
		    /// class name. The underscore inside the segment survives unchanged next to the
		    /// underscores that replace "/".
		    /// </summary>
		    public const string NAME =  "ui_art/carddetails_phone/detailstrait.ab";
            /// <summary>
            /// File names here are bare numbers, so every identifier gets the leading "_". The
            /// numbers are not contiguous: "1008" exists, and the values from 21 to 99 do not
            /// appear. Code that builds a name from a number can ask for a file this bundle does
            /// not list.
            /// </summary>
            public const string _1_png = "1.png";
            /// <summary>
            /// A number n maps to the value n + ".png" and to the identifier "_" + n + "_png". For
            /// n = 12 that gives "12.png" and _12_png, with the assetPath
            /// ".../detailstrait/12.png".
            /// </summary>
            public const string _1_png_assetPath = "ui_art/carddetails_phone/detailstrait/1.png";
		 
            public const string _10_png = "10.png";
            public const string _10_png_assetPath = "ui_art/carddetails_phone/detailstrait/10.png";
		 
            /// <summary>
            /// The only three-digit entries are 100, 101 and 102. A lookup for any number from 103
            /// to 999 finds nothing in this bundle.
            /// </summary>
            public const string _100_png = "100.png";
            public const string _100_png_assetPath = "ui_art/carddetails_phone/detailstrait/100.png";
		 
            public const string _1000_png = "1000.png";
            public const string _1000_png_assetPath = "ui_art/carddetails_phone/detailstrait/1000.png";
		 
            public const string _1001_png = "1001.png";
            public const string _1001_png_assetPath = "ui_art/carddetails_phone/detailstrait/1001.png";
		 
            public const string _1008_png = "1008.png";
            public const string _1008_png_assetPath = "ui_art/carddetails_phone/detailstrait/1008.png";
		 
            public const string _101_png = "101.png";
            public const string _101_png_assetPath = "ui_art/carddetails_phone/detailstrait/101.png";
		 
            public const string _102_png = "102.png";
            public const string _102_png_assetPath = "ui_art/carddetails_phone/detailstrait/102.png";
		 
            public const string _11_png = "11.png";
            public const string _11_png_assetPath = "ui_art/carddetails_phone/detailstrait/11.png";
		 
            public const string _12_png = "12.png";
            public const string _12_png_assetPath = "ui_art/carddetails_phone/detailstrait/12.png";
		 
            public const string _13_png = "13.png";
            public const string _13_png_assetPath = "ui_art/carddetails_phone/detailstrait/13.png";
		 
            public const string _14_png = "14.png";
            public const string _14_png_assetPath = "ui_art/carddetails_phone/detailstrait/14.png";
		 
            public const string _15_png = "15.png";
            public const string _15_png_assetPath = "ui_art/carddetails_phone/detailstrait/15.png";
		 
            public const string _16_png = "16.png";
            public const string _16_png_assetPath = "ui_art/carddetails_phone/detailstrait/16.png";
		 
            public const string _17_png = "17.png";
            public const string _17_png_assetPath = "ui_art/carddetails_phone/detailstrait/17.png";
		 
            public const string _18_png = "18.png";
            public const string _18_png_assetPath = "ui_art/carddetails_phone/detailstrait/18.png";
		 
            public const string _19_png = "19.png";
            public const string _19_png_assetPath = "ui_art/carddetails_phone/detailstrait/19.png";
		 
            /// <summary>
            /// The numbers 1 to 20 form the only unbroken run in this class, so every n in that
            /// range has a listed file. Outside it, check the list entry by entry.
            /// </summary>
            public const string _2_png = "2.png";
            public const string _2_png_assetPath = "ui_art/carddetails_phone/detailstrait/2.png";
		 
            public const string _20_png = "20.png";
            public const string _20_png_assetPath = "ui_art/carddetails_phone/detailstrait/20.png";
		 
            public const string _3_png = "3.png";
            public const string _3_png_assetPath = "ui_art/carddetails_phone/detailstrait/3.png";
		 
            public const string _4_png = "4.png";
            public const string _4_png_assetPath = "ui_art/carddetails_phone/detailstrait/4.png";
		 
            public const string _5_png = "5.png";
            public const string _5_png_assetPath = "ui_art/carddetails_phone/detailstrait/5.png";
		 
            public const string _6_png = "6.png";
            public const string _6_png_assetPath = "ui_art/carddetails_phone/detailstrait/6.png";
		 
            public const string _7_png = "7.png";
            public const string _7_png_assetPath = "ui_art/carddetails_phone/detailstrait/7.png";
		 
            public const string _8_png = "8.png";
            public const string _8_png_assetPath = "ui_art/carddetails_phone/detailstrait/8.png";
		 
            /// <summary>
            /// "9.png" closes the list because "9" is the highest leading character. A new entry
            /// such as "21.png" would go after "20.png" and before "3.png".
            /// </summary>
            public const string _9_png = "9.png";
            public const string _9_png_assetPath = "ui_art/carddetails_phone/detailstrait/9.png";
        }
	 
        /// <summary>
        /// Level images run from level0 to level4, with a separate "img_gamefinish_0" alongside
        /// them. Code that builds these names from a number must stay within that range.
        /// </summary>
        public sealed class UI_ART_COMBATSETTLE_ICO
        {
		    public const string NAME =  "ui_art/combatsettle/ico.ab";
            /// <summary>
            /// img_gamefinish_0 and img_gamefinish_level0 are different files. For a name built as
            /// "img_gamefinish_" + n, n = 0 finds this image, but n = 1 finds nothing, because the
            /// other numbers exist only in the level series.
            /// </summary>
            public const string img_gamefinish_0_png = "img_gamefinish_0.png";
            public const string img_gamefinish_0_png_assetPath = "ui_art/combatsettle/ico/img_gamefinish_0.png";
		 
            public const string img_gamefinish_level0_png = "img_gamefinish_level0.png";
            public const string img_gamefinish_level0_png_assetPath = "ui_art/combatsettle/ico/img_gamefinish_level0.png";
		 
            public const string img_gamefinish_level1_png = "img_gamefinish_level1.png";
            public const string img_gamefinish_level1_png_assetPath = "ui_art/combatsettle/ico/img_gamefinish_level1.png";
		 
            public const string img_gamefinish_level2_png = "img_gamefinish_level2.png";
            public const string img_gamefinish_level2_png_assetPath = "ui_art/combatsettle/ico/img_gamefinish_level2.png";
		 
            public const string img_gamefinish_level3_png = "img_gamefinish_level3.png";
            public const string img_gamefinish_level3_png_assetPath = "ui_art/combatsettle/ico/img_gamefinish_level3.png";
		 
            /// <summary>
            /// Five images cover level0 to level4. The count of levels, five, is one past the
            /// highest index, so using the count itself as an index gives
            /// "img_gamefinish_level5.png", which is not listed.
            /// </summary>
            public const string img_gamefinish_level4_png = "img_gamefinish_level4.png";
            public const string img_gamefinish_level4_png_assetPath = "ui_art/combatsettle/ico/img_gamefinish_level4.png";
        }
	 
        /// <summary>
        /// Paired images share a base name and differ by a suffix, such as "_def" with "_lig", or
        /// "_def" with "_light" for guanzhan. The suffixes are not uniform across pairs, so copy
        /// them as listed.
        /// </summary>
        public sealed class UI_ART_FRIEND_FRIENDMOBILE
        {
		    /// <summary>
		    /// friendmobile.ab shares the "ui_art/friend" folder with newfriend.ab, but the two
		    /// bundles have no file name in common. Each friend image belongs to exactly one of the
		    /// two classes.
		    /// </summary>
		    public const string NAME =  "ui_art/friend/friendmobile.ab";
            /// <summary>
            /// The box image has a plain variant and a "_new" variant. They are separate files, so
            /// each needs its own pair of constants.
            /// </summary>
            public const string bgd_friend_box_png = "bgd_friend_box.png";
            public const string bgd_friend_box_png_assetPath = "ui_art/friend/friendmobile/bgd_friend_box.png";
		 
            public const string bgd_friend_box_new_png = "bgd_friend_box_new.png";
            public const string bgd_friend_box_new_png_assetPath = "ui_art/friend/friendmobile/bgd_friend_box_new.png";
		 
            public const string bgd_friend_level_png = "bgd_friend_level.png";
            public const string bgd_friend_level_png_assetPath = "ui_art/friend/friendmobile/bgd_friend_level.png";
		 
            public const string bgd_friend_scroll_png = "bgd_friend_scroll.png";
            public const string bgd_friend_scroll_png_assetPath = "ui_art/friend/friendmobile/bgd_friend_scroll.png";
		 
            /// <summary>
            /// btn_friend_list is a prefix of btn_friend_listtree, so a prefix match on
            /// "btn_friend_list" returns both names.
            /// </summary>
            public const string btn_friend_button_png = "btn_friend_button.png";
            public const string btn_friend_button_png_assetPath = "ui_art/friend/friendmobile/btn_friend_button.png";
		 
            public const string btn_friend_list_png = "btn_friend_list.png";
            public const string btn_friend_list_png_assetPath = "ui_art/friend/friendmobile/btn_friend_list.png";
		 
            public const string btn_friend_listtree_png = "btn_friend_listtree.png";
            public const string btn_friend_listtree_png_assetPath = "ui_art/friend/friendmobile/btn_friend_listtree.png";
		 
            /// <summary>
            /// The identifier copies the file name's spelling exactly. The string is what has to
            /// match the packed asset.
            /// </summary>
            public const string btn_frirend_profilephotooutline_png = "btn_frirend_profilephotooutline.png";
            public const string btn_frirend_profilephotooutline_png_assetPath = "ui_art/friend/friendmobile/btn_frirend_profilephotooutline.png";
		 
            public const string challenge_def_png = "challenge_def.png";
            public const string challenge_def_png_assetPath = "ui_art/friend/friendmobile/challenge_def.png";
		 
            public const string challenge_lig_png = "challenge_lig.png";
            public const string challenge_lig_png_assetPath = "ui_art/friend/friendmobile/challenge_lig.png";
		 
            /// <summary>
            /// Only chat_bg2 is listed. This bundle has no chat_bg or chat_bg1 entry, so the number
            /// must be kept.
            /// </summary>
            public const string chat_bg2_png = "chat_bg2.png";
            public const string chat_bg2_png_assetPath = "ui_art/friend/friendmobile/chat_bg2.png";
		 
            public const string conversation_def_png = "conversation_def.png";
            public const string conversation_def_png_assetPath = "ui_art/friend/friendmobile/conversation_def.png";
		 
            public const string conversation_lig_png = "conversation_lig.png";
            public const string conversation_lig_png_assetPath = "ui_art/friend/friendmobile/conversation_lig.png";
		 
            /// <summary>
            /// These background names end in "bg" with no underscore, unlike the "bgd_" prefix at
            /// the top of the list. "headbgbg" carries "bg" twice as part of its value.
            /// </summary>
            public const string findbg_png = "findbg.png";
            public const string findbg_png_assetPath = "ui_art/friend/friendmobile/findbg.png";
		 
            public const string guanzhan_def_png = "guanzhan_def.png";
            public const string guanzhan_def_png_assetPath = "ui_art/friend/friendmobile/guanzhan_def.png";
		 
            /// <summary>
            /// For guanzhan, replacing "_def" with "_lig" gives "guanzhan_lig.png", which is not
            /// listed. The light image is "guanzhan_light.png".
            /// </summary>
            public const string guanzhan_light_png = "guanzhan_light.png";
            public const string guanzhan_light_png_assetPath = "ui_art/friend/friendmobile/guanzhan_light.png";
		 
            public const string headbgbg_png = "headbgbg.png";
            public const string headbgbg_png_assetPath = "ui_art/friend/friendmobile/headbgbg.png";
		 
            public const string inforbg_png = "inforbg.png";
            public const string inforbg_png_assetPath = "ui_art/friend/friendmobile/inforbg.png";
		 
            /// <summary>
            /// Four stems use the "_def"/"_lig" pair: challenge, conversation, other_infor and
            /// transaction. A helper that swaps those two suffixes works for these four only.
            /// </summary>
            public const string other_infor_def_png = "other_infor_def.png";
            public const string other_infor_def_png_assetPath = "ui_art/friend/friendmobile/other_infor_def.png";
		 
            public const string other_infor_lig_png = "other_infor_lig.png";
            public const string other_infor_lig_png_assetPath = "ui_art/friend/friendmobile/other_infor_lig.png";
		 
            public const string setbg_png = "setbg.png";
            public const string setbg_png_assetPath = "ui_art/friend/friendmobile/setbg.png";
		 
            public const string transaction_def_png = "transaction_def.png";
            public const string transaction_def_png_assetPath = "ui_art/friend/friendmobile/transaction_def.png";
		 
            public const string transaction_lig_png = "transaction_lig.png";
            public const string transaction_lig_png_assetPath = "ui_art/friend/friendmobile/transaction_lig.png";
        }
	 
        /// <summary>
        /// All assetPaths of this bundle begin with "ui_art/friend/newfriend/". The bundle must be
        /// loaded on its own, apart from friendmobile.ab, to reach any of these images.
        /// </summary>
        public sealed class UI_ART_FRIEND_NEWFRIEND
        {
		    public const string NAME =  "ui_art/friend/newfriend.ab";
            public const string btn_frienddelete_png = "btn_frienddelete.png";
            public const string btn_frienddelete_png_assetPath = "ui_art/friend/newfriend/btn_frienddelete.png";
		 
            /// <summary>
            /// btn_friendnostar and btn_friendstar differ by "no" in the middle, not by a suffix.
            /// Neither name can be formed by appending text to the other.
            /// </summary>
            public const string btn_friendnostar_png = "btn_friendnostar.png";
            public const string btn_friendnostar_png_assetPath = "ui_art/friend/newfriend/btn_friendnostar.png";
		 
            public const string btn_friendstar_png = "btn_friendstar.png";
            public const string btn_friendstar_png_assetPath = "ui_art/friend/newfriend/btn_friendstar.png";
		 
            /// <summary>
            /// btn_inputbox is a prefix of btn_inputboxlarge, so a prefix search for the smaller
            /// name also returns the larger one.
            /// </summary>
            public const string btn_inputbox_png = "btn_inputbox.png";
            public const string btn_inputbox_png_assetPath = "ui_art/friend/newfriend/btn_inputbox.png";
		 
            public const string btn_inputboxlarge_png = "btn_inputboxlarge.png";
            public const string btn_inputboxlarge_png_assetPath = "ui_art/friend/newfriend/btn_inputboxlarge.png";
		 
            public const string btn_newfriend_png = "btn_newfriend.png";
            public const string btn_newfriend_png_assetPath = "ui_art/friend/newfriend/btn_newfriend.png";
		 
            /// <summary>
            /// This entry belongs to the newfriend bundle even though its name starts with
            /// "img_deckcreate". Its path is under newfriend, and the bundle that must be loaded
            /// for it is this one.
            /// </summary>
            public const string img_deckcreate_propbuttondefault_png = "img_deckcreate_propbuttondefault.png";
            public const string img_deckcreate_propbuttondefault_png_assetPath = "ui_art/friend/newfriend/img_deckcreate_propbuttondefault.png";
		 
            /// <summary>
            /// Outline images are split across bundles. This one is in newfriend, while
            /// btn_frirend_profilephotooutline is in friendmobile, so showing both needs both
            /// bundles loaded.
            /// </summary>
            public const string img_friendselectedoutline_png = "img_friendselectedoutline.png";
            public const string img_friendselectedoutline_png_assetPath = "ui_art/friend/newfriend/img_friendselectedoutline.png";
        }
	 
        /// <summary>
        /// The guide images are named by short prefix and number; rw1 to rw5 and gr1 to gr2 run
        /// without gaps. gz, shop and yz carry no number.
        /// </summary>
        public sealed class UI_ART_FUNCGUIDEART_GUIDEPIC
        {
		    /// <summary>
		    /// The funcguideart folder holds two bundles, guidepic.ab and guidesix.ab. Their
		    /// assetPaths differ in the segment that follows "funcguideart".
		    /// </summary>
		    public const string NAME =  "ui_art/funcguideart/guidepic.ab";
            /// <summary>
            /// The ds, fj, jy and sc stems each have only a 1 entry. A name built with 2 for any of
            /// them, such as "ds2.png", is not listed.
            /// </summary>
            public const string ds1_png = "ds1.png";
            public const string ds1_png_assetPath = "ui_art/funcguideart/guidepic/ds1.png";
		 
            public const string fj1_png = "fj1.png";
            public const string fj1_png_assetPath = "ui_art/funcguideart/guidepic/fj1.png";
		 
            public const string gr1_png = "gr1.png";
            public const string gr1_png_assetPath = "ui_art/funcguideart/guidepic/gr1.png";
		 
            public const string gr2_png = "gr2.png";
            public const string gr2_png_assetPath = "ui_art/funcguideart/guidepic/gr2.png";
		 
            public const string gz_png = "gz.png";
            public const string gz_png_assetPath = "ui_art/funcguideart/guidepic/gz.png";
		 
            public const string jy1_png = "jy1.png";
            public const string jy1_png_assetPath = "ui_art/funcguideart/guidepic/jy1.png";
		 
            /// <summary>
            /// n from 1 to 5 maps to "rw" + n + ".png". So n = 5 gives "rw5.png", and n = 6 gives a
            /// name with no entry.
            /// </summary>
            public const string rw1_png = "rw1.png";
            public const string rw1_png_assetPath = "ui_art/funcguideart/guidepic/rw1.png";
		 
            public const string rw2_png = "rw2.png";
            public const string rw2_png_assetPath = "ui_art/funcguideart/guidepic/rw2.png";
		 
            public const string rw3_png = "rw3.png";
            public const string rw3_png_assetPath = "ui_art/funcguideart/guidepic/rw3.png";
		 
            public const string rw4_png = "rw4.png";
            public const string rw4_png_assetPath = "ui_art/funcguideart/guidepic/rw4.png";
		 
            public const string rw5_png = "rw5.png";
            public const string rw5_png_assetPath = "ui_art/funcguideart/guidepic/rw5.png";
		 
            public const string sc1_png = "sc1.png";
            public const string sc1_png_assetPath = "ui_art/funcguideart/guidepic/sc1.png";
		 
            /// <summary>
            /// Like gz and yz, shop has no number, so appending one, as in "shop1.png", produces a
            /// name this bundle does not hold.
            /// </summary>
            public const string shop_png = "shop.png";
            public const string shop_png_assetPath = "ui_art/funcguideart/guidepic/shop.png";
		 
            public const string yz_png = "yz.png";
            public const string yz_png_assetPath = "ui_art/funcguideart/guidepic/yz.png";
        }
	 
        /// <summary>
        /// The "true" and "false" images form one pair. Both live in this bundle, so either can be
        /// shown once guidesix.ab is loaded.
        /// </summary>
        public sealed class UI_ART_FUNCGUIDEART_GUIDESIX
        {
		    /// <summary>
		    /// "guidesix.ab" becomes GUIDESIX in the class name. All three assetPaths begin with
		    /// "ui_art/funcguideart/guidesix/".
		    /// </summary>
		    public const string NAME =  "ui_art/funcguideart/guidesix.ab";
            /// <summary>
            /// This image shares the "bgd_" prefix used in friendmobile, but it is its own file in
            /// this bundle. The friend constants cannot stand in for it.
            /// </summary>
            public const string bgd_popupwindow_png = "bgd_popupwindow.png";
            public const string bgd_popupwindow_png_assetPath = "ui_art/funcguideart/guidesix/bgd_popupwindow.png";
		 
            /// <summary>
            /// The two names differ only in "false" and "true", both in lower case. In C#,
            /// bool.ToString() yields "True" or "False" with a capital letter, so building
            /// "img_techselect_" + b + ".png" from a bool b gives a name that does not match. Use
            /// these constants instead.
            /// </summary>
            public const string img_techselect_false_png = "img_techselect_false.png";
            public const string img_techselect_false_png_assetPath = "ui_art/funcguideart/guidesix/img_techselect_false.png";
		 
            public const string img_techselect_true_png = "img_techselect_true.png";
            public const string img_techselect_true_png_assetPath = "ui_art/funcguideart/guidesix/img_techselect_true.png";
        }
	 
    }

}
