//------------------------------------------------------------------------------
// Properties.Settings: the user settings that the forms read and write as
// Settings.Default.<name>; defaults as the code's own reset routines give them.
//------------------------------------------------------------------------------

namespace WindowsFormsApplication1.Properties {


    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("まだ設定されていません")]
        public string SASMACRFILE {
            get {
                return ((string)(this["SASMACRFILE"]));
            }
            set {
                this["SASMACRFILE"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string catalogtype {
            get {
                return ((string)(this["catalogtype"]));
            }
            set {
                this["catalogtype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_conv_char_to_num {
            get {
                return ((string)(this["data_conv_char_to_num"]));
            }
            set {
                this["data_conv_char_to_num"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_conv_data {
            get {
                return ((string)(this["data_conv_data"]));
            }
            set {
                this["data_conv_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_conv_effectpct {
            get {
                return ((string)(this["data_conv_effectpct"]));
            }
            set {
                this["data_conv_effectpct"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public string data_conv_maxcat {
            get {
                return ((string)(this["data_conv_maxcat"]));
            }
            set {
                this["data_conv_maxcat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_conv_num_to_char {
            get {
                return ((string)(this["data_conv_num_to_char"]));
            }
            set {
                this["data_conv_num_to_char"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_conv_outdata {
            get {
                return ((string)(this["data_conv_outdata"]));
            }
            set {
                this["data_conv_outdata"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_conv_saspgm {
            get {
                return ((string)(this["data_conv_saspgm"]));
            }
            set {
                this["data_conv_saspgm"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_read_checkBox1 {
            get {
                return ((string)(this["data_read_checkBox1"]));
            }
            set {
                this["data_read_checkBox1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_read_checkBox2 {
            get {
                return ((string)(this["data_read_checkBox2"]));
            }
            set {
                this["data_read_checkBox2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_read_csvdata {
            get {
                return ((string)(this["data_read_csvdata"]));
            }
            set {
                this["data_read_csvdata"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_read_fext {
            get {
                return ((string)(this["data_read_fext"]));
            }
            set {
                this["data_read_fext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("csvdata")]
        public string data_read_inputtype {
            get {
                return ((string)(this["data_read_inputtype"]));
            }
            set {
                this["data_read_inputtype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_read_libdir {
            get {
                return ((string)(this["data_read_libdir"]));
            }
            set {
                this["data_read_libdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_read_outname {
            get {
                return ((string)(this["data_read_outname"]));
            }
            set {
                this["data_read_outname"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string data_read_sasdata {
            get {
                return ((string)(this["data_read_sasdata"]));
            }
            set {
                this["data_read_sasdata"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string datatype {
            get {
                return ((string)(this["datatype"]));
            }
            set {
                this["datatype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string disp_modal {
            get {
                return ((string)(this["disp_modal"]));
            }
            set {
                this["disp_modal"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string disp_obs {
            get {
                return ((string)(this["disp_obs"]));
            }
            set {
                this["disp_obs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("まだ設定されていません")]
        public string exefile {
            get {
                return ((string)(this["exefile"]));
            }
            set {
                this["exefile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string exename {
            get {
                return ((string)(this["exename"]));
            }
            set {
                this["exename"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string format_def_csvdata {
            get {
                return ((string)(this["format_def_csvdata"]));
            }
            set {
                this["format_def_csvdata"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string format_def_csvnew {
            get {
                return ((string)(this["format_def_csvnew"]));
            }
            set {
                this["format_def_csvnew"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string format_def_data {
            get {
                return ((string)(this["format_def_data"]));
            }
            set {
                this["format_def_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("csvdata")]
        public string format_def_inputtype {
            get {
                return ((string)(this["format_def_inputtype"]));
            }
            set {
                this["format_def_inputtype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string format_def_remove_format {
            get {
                return ((string)(this["format_def_remove_format"]));
            }
            set {
                this["format_def_remove_format"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string format_def_remove_label {
            get {
                return ((string)(this["format_def_remove_label"]));
            }
            set {
                this["format_def_remove_label"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string format_def_saspgm {
            get {
                return ((string)(this["format_def_saspgm"]));
            }
            set {
                this["format_def_saspgm"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string from_cross_to_tree {
            get {
                return ((string)(this["from_cross_to_tree"]));
            }
            set {
                this["from_cross_to_tree"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_axis {
            get {
                return ((string)(this["obrazo_compareplot_axis"]));
            }
            set {
                this["obrazo_compareplot_axis"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_compare")]
        public string obrazo_compareplot_compare {
            get {
                return ((string)(this["obrazo_compareplot_compare"]));
            }
            set {
                this["obrazo_compareplot_compare"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_data {
            get {
                return ((string)(this["obrazo_compareplot_data"]));
            }
            set {
                this["obrazo_compareplot_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_compareplot_data_where_hikaku {
            get {
                return ((string)(this["obrazo_compareplot_data_where_hikaku"]));
            }
            set {
                this["obrazo_compareplot_data_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_data_where_value {
            get {
                return ((string)(this["obrazo_compareplot_data_where_value"]));
            }
            set {
                this["obrazo_compareplot_data_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_data_where_var {
            get {
                return ((string)(this["obrazo_compareplot_data_where_var"]));
            }
            set {
                this["obrazo_compareplot_data_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_fext {
            get {
                return ((string)(this["obrazo_compareplot_fext"]));
            }
            set {
                this["obrazo_compareplot_fext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_compareplot_groupnode {
            get {
                return ((string)(this["obrazo_compareplot_groupnode"]));
            }
            set {
                this["obrazo_compareplot_groupnode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string obrazo_compareplot_groupnum {
            get {
                return ((string)(this["obrazo_compareplot_groupnum"]));
            }
            set {
                this["obrazo_compareplot_groupnum"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_groupvar {
            get {
                return ((string)(this["obrazo_compareplot_groupvar"]));
            }
            set {
                this["obrazo_compareplot_groupvar"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_libdir {
            get {
                return ((string)(this["obrazo_compareplot_libdir"]));
            }
            set {
                this["obrazo_compareplot_libdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_model {
            get {
                return ((string)(this["obrazo_compareplot_model"]));
            }
            set {
                this["obrazo_compareplot_model"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5000")]
        public string obrazo_compareplot_plotobs {
            get {
                return ((string)(this["obrazo_compareplot_plotobs"]));
            }
            set {
                this["obrazo_compareplot_plotobs"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_pred {
            get {
                return ((string)(this["obrazo_compareplot_pred"]));
            }
            set {
                this["obrazo_compareplot_pred"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_target {
            get {
                return ((string)(this["obrazo_compareplot_target"]));
            }
            set {
                this["obrazo_compareplot_target"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_test {
            get {
                return ((string)(this["obrazo_compareplot_test"]));
            }
            set {
                this["obrazo_compareplot_test"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_title {
            get {
                return ((string)(this["obrazo_compareplot_title"]));
            }
            set {
                this["obrazo_compareplot_title"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_y {
            get {
                return ((string)(this["obrazo_compareplot_y"]));
            }
            set {
                this["obrazo_compareplot_y"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_compareplot_ytype {
            get {
                return ((string)(this["obrazo_compareplot_ytype"]));
            }
            set {
                this["obrazo_compareplot_ytype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_correct")]
        public string obrazo_correcttab_correct {
            get {
                return ((string)(this["obrazo_correcttab_correct"]));
            }
            set {
                this["obrazo_correcttab_correct"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string obrazo_correcttab_count {
            get {
                return ((string)(this["obrazo_correcttab_count"]));
            }
            set {
                this["obrazo_correcttab_count"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public string obrazo_correcttab_cutoff {
            get {
                return ((string)(this["obrazo_correcttab_cutoff"]));
            }
            set {
                this["obrazo_correcttab_cutoff"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_data {
            get {
                return ((string)(this["obrazo_correcttab_data"]));
            }
            set {
                this["obrazo_correcttab_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_correcttab_data_where_hikaku {
            get {
                return ((string)(this["obrazo_correcttab_data_where_hikaku"]));
            }
            set {
                this["obrazo_correcttab_data_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_data_where_value {
            get {
                return ((string)(this["obrazo_correcttab_data_where_value"]));
            }
            set {
                this["obrazo_correcttab_data_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_data_where_var {
            get {
                return ((string)(this["obrazo_correcttab_data_where_var"]));
            }
            set {
                this["obrazo_correcttab_data_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_fext {
            get {
                return ((string)(this["obrazo_correcttab_fext"]));
            }
            set {
                this["obrazo_correcttab_fext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_libdir {
            get {
                return ((string)(this["obrazo_correcttab_libdir"]));
            }
            set {
                this["obrazo_correcttab_libdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_model {
            get {
                return ((string)(this["obrazo_correcttab_model"]));
            }
            set {
                this["obrazo_correcttab_model"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_pred {
            get {
                return ((string)(this["obrazo_correcttab_pred"]));
            }
            set {
                this["obrazo_correcttab_pred"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_target {
            get {
                return ((string)(this["obrazo_correcttab_target"]));
            }
            set {
                this["obrazo_correcttab_target"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_test {
            get {
                return ((string)(this["obrazo_correcttab_test"]));
            }
            set {
                this["obrazo_correcttab_test"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_title {
            get {
                return ((string)(this["obrazo_correcttab_title"]));
            }
            set {
                this["obrazo_correcttab_title"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_y {
            get {
                return ((string)(this["obrazo_correcttab_y"]));
            }
            set {
                this["obrazo_correcttab_y"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_correcttab_ytype {
            get {
                return ((string)(this["obrazo_correcttab_ytype"]));
            }
            set {
                this["obrazo_correcttab_ytype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_control {
            get {
                return ((string)(this["obrazo_cross_control"]));
            }
            set {
                this["obrazo_cross_control"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_cross_control_where_hikaku {
            get {
                return ((string)(this["obrazo_cross_control_where_hikaku"]));
            }
            set {
                this["obrazo_cross_control_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_control_where_value {
            get {
                return ((string)(this["obrazo_cross_control_where_value"]));
            }
            set {
                this["obrazo_cross_control_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_control_where_var {
            get {
                return ((string)(this["obrazo_cross_control_where_var"]));
            }
            set {
                this["obrazo_cross_control_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_crossaic {
            get {
                return ((string)(this["obrazo_cross_crossaic"]));
            }
            set {
                this["obrazo_cross_crossaic"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string obrazo_cross_crosslvl {
            get {
                return ((string)(this["obrazo_cross_crosslvl"]));
            }
            set {
                this["obrazo_cross_crosslvl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_data {
            get {
                return ((string)(this["obrazo_cross_data"]));
            }
            set {
                this["obrazo_cross_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_cross_data_where_hikaku {
            get {
                return ((string)(this["obrazo_cross_data_where_hikaku"]));
            }
            set {
                this["obrazo_cross_data_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_data_where_value {
            get {
                return ((string)(this["obrazo_cross_data_where_value"]));
            }
            set {
                this["obrazo_cross_data_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_data_where_var {
            get {
                return ((string)(this["obrazo_cross_data_where_var"]));
            }
            set {
                this["obrazo_cross_data_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_dropx {
            get {
                return ((string)(this["obrazo_cross_dropx"]));
            }
            set {
                this["obrazo_cross_dropx"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_fext {
            get {
                return ((string)(this["obrazo_cross_fext"]));
            }
            set {
                this["obrazo_cross_fext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string obrazo_cross_itmunit1 {
            get {
                return ((string)(this["obrazo_cross_itmunit1"]));
            }
            set {
                this["obrazo_cross_itmunit1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string obrazo_cross_itmunit2 {
            get {
                return ((string)(this["obrazo_cross_itmunit2"]));
            }
            set {
                this["obrazo_cross_itmunit2"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("&data")]
        public string obrazo_cross_labeldat {
            get {
                return ((string)(this["obrazo_cross_labeldat"]));
            }
            set {
                this["obrazo_cross_labeldat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_labfext {
            get {
                return ((string)(this["obrazo_cross_labfext"]));
            }
            set {
                this["obrazo_cross_labfext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_lablibdir {
            get {
                return ((string)(this["obrazo_cross_lablibdir"]));
            }
            set {
                this["obrazo_cross_lablibdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_cross_lastcatm {
            get {
                return ((string)(this["obrazo_cross_lastcatm"]));
            }
            set {
                this["obrazo_cross_lastcatm"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_libdir {
            get {
                return ((string)(this["obrazo_cross_libdir"]));
            }
            set {
                this["obrazo_cross_libdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public string obrazo_cross_maxcatn {
            get {
                return ((string)(this["obrazo_cross_maxcatn"]));
            }
            set {
                this["obrazo_cross_maxcatn"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("STURGES")]
        public string obrazo_cross_nomergen {
            get {
                return ((string)(this["obrazo_cross_nomergen"]));
            }
            set {
                this["obrazo_cross_nomergen"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_aicall")]
        public string obrazo_cross_oaicall {
            get {
                return ((string)(this["obrazo_cross_oaicall"]));
            }
            set {
                this["obrazo_cross_oaicall"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_aic")]
        public string obrazo_cross_outaic {
            get {
                return ((string)(this["obrazo_cross_outaic"]));
            }
            set {
                this["obrazo_cross_outaic"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_cross")]
        public string obrazo_cross_outcross {
            get {
                return ((string)(this["obrazo_cross_outcross"]));
            }
            set {
                this["obrazo_cross_outcross"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_fmt")]
        public string obrazo_cross_outfmt {
            get {
                return ((string)(this["obrazo_cross_outfmt"]));
            }
            set {
                this["obrazo_cross_outfmt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_cross_print {
            get {
                return ((string)(this["obrazo_cross_print"]));
            }
            set {
                this["obrazo_cross_print"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_target {
            get {
                return ((string)(this["obrazo_cross_target"]));
            }
            set {
                this["obrazo_cross_target"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_title {
            get {
                return ((string)(this["obrazo_cross_title"]));
            }
            set {
                this["obrazo_cross_title"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_x {
            get {
                return ((string)(this["obrazo_cross_x"]));
            }
            set {
                this["obrazo_cross_x"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_y {
            get {
                return ((string)(this["obrazo_cross_y"]));
            }
            set {
                this["obrazo_cross_y"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_cross_ytype {
            get {
                return ((string)(this["obrazo_cross_ytype"]));
            }
            set {
                this["obrazo_cross_ytype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crossplot_cross {
            get {
                return ((string)(this["obrazo_crossplot_cross"]));
            }
            set {
                this["obrazo_crossplot_cross"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string obrazo_crossplot_crosslvl {
            get {
                return ((string)(this["obrazo_crossplot_crosslvl"]));
            }
            set {
                this["obrazo_crossplot_crosslvl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crossplot_dropx {
            get {
                return ((string)(this["obrazo_crossplot_dropx"]));
            }
            set {
                this["obrazo_crossplot_dropx"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_fmt")]
        public string obrazo_crossplot_fmt {
            get {
                return ((string)(this["obrazo_crossplot_fmt"]));
            }
            set {
                this["obrazo_crossplot_fmt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crossplot_no {
            get {
                return ((string)(this["obrazo_crossplot_no"]));
            }
            set {
                this["obrazo_crossplot_no"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crossplot_nolabel {
            get {
                return ((string)(this["obrazo_crossplot_nolabel"]));
            }
            set {
                this["obrazo_crossplot_nolabel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crossplot_order {
            get {
                return ((string)(this["obrazo_crossplot_order"]));
            }
            set {
                this["obrazo_crossplot_order"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crossplot_title {
            get {
                return ((string)(this["obrazo_crossplot_title"]));
            }
            set {
                this["obrazo_crossplot_title"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crossplot_type {
            get {
                return ((string)(this["obrazo_crossplot_type"]));
            }
            set {
                this["obrazo_crossplot_type"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crossplot_x {
            get {
                return ((string)(this["obrazo_crossplot_x"]));
            }
            set {
                this["obrazo_crossplot_x"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crosstab_cross {
            get {
                return ((string)(this["obrazo_crosstab_cross"]));
            }
            set {
                this["obrazo_crosstab_cross"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string obrazo_crosstab_crosslvl {
            get {
                return ((string)(this["obrazo_crosstab_crosslvl"]));
            }
            set {
                this["obrazo_crosstab_crosslvl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crosstab_dropx {
            get {
                return ((string)(this["obrazo_crosstab_dropx"]));
            }
            set {
                this["obrazo_crosstab_dropx"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_fmt")]
        public string obrazo_crosstab_fmt {
            get {
                return ((string)(this["obrazo_crosstab_fmt"]));
            }
            set {
                this["obrazo_crosstab_fmt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crosstab_no {
            get {
                return ((string)(this["obrazo_crosstab_no"]));
            }
            set {
                this["obrazo_crosstab_no"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Y")]
        public string obrazo_crosstab_no0 {
            get {
                return ((string)(this["obrazo_crosstab_no0"]));
            }
            set {
                this["obrazo_crosstab_no0"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crosstab_nolabel {
            get {
                return ((string)(this["obrazo_crosstab_nolabel"]));
            }
            set {
                this["obrazo_crosstab_nolabel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crosstab_order {
            get {
                return ((string)(this["obrazo_crosstab_order"]));
            }
            set {
                this["obrazo_crosstab_order"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crosstab_title {
            get {
                return ((string)(this["obrazo_crosstab_title"]));
            }
            set {
                this["obrazo_crosstab_title"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_crosstab_x {
            get {
                return ((string)(this["obrazo_crosstab_x"]));
            }
            set {
                this["obrazo_crosstab_x"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_datasamp_data {
            get {
                return ((string)(this["obrazo_datasamp_data"]));
            }
            set {
                this["obrazo_datasamp_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_datasamp_data_where_hikaku {
            get {
                return ((string)(this["obrazo_datasamp_data_where_hikaku"]));
            }
            set {
                this["obrazo_datasamp_data_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_datasamp_data_where_value {
            get {
                return ((string)(this["obrazo_datasamp_data_where_value"]));
            }
            set {
                this["obrazo_datasamp_data_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_datasamp_data_where_var {
            get {
                return ((string)(this["obrazo_datasamp_data_where_var"]));
            }
            set {
                this["obrazo_datasamp_data_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_datasamp_fext {
            get {
                return ((string)(this["obrazo_datasamp_fext"]));
            }
            set {
                this["obrazo_datasamp_fext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_datasamp_libdir {
            get {
                return ((string)(this["obrazo_datasamp_libdir"]));
            }
            set {
                this["obrazo_datasamp_libdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string obrazo_datasamp_maxgrp {
            get {
                return ((string)(this["obrazo_datasamp_maxgrp"]));
            }
            set {
                this["obrazo_datasamp_maxgrp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_datasamp_outsamp {
            get {
                return ((string)(this["obrazo_datasamp_outsamp"]));
            }
            set {
                this["obrazo_datasamp_outsamp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_datasamp_outtest {
            get {
                return ((string)(this["obrazo_datasamp_outtest"]));
            }
            set {
                this["obrazo_datasamp_outtest"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.5")]
        public string obrazo_datasamp_samprate {
            get {
                return ((string)(this["obrazo_datasamp_samprate"]));
            }
            set {
                this["obrazo_datasamp_samprate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string obrazo_datasamp_seed {
            get {
                return ((string)(this["obrazo_datasamp_seed"]));
            }
            set {
                this["obrazo_datasamp_seed"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_datasamp_target {
            get {
                return ((string)(this["obrazo_datasamp_target"]));
            }
            set {
                this["obrazo_datasamp_target"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_datasamp_y {
            get {
                return ((string)(this["obrazo_datasamp_y"]));
            }
            set {
                this["obrazo_datasamp_y"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_datasamp_ytype {
            get {
                return ((string)(this["obrazo_datasamp_ytype"]));
            }
            set {
                this["obrazo_datasamp_ytype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public string obrazo_gainchart_FN {
            get {
                return ((string)(this["obrazo_gainchart_FN"]));
            }
            set {
                this["obrazo_gainchart_FN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public string obrazo_gainchart_FP {
            get {
                return ((string)(this["obrazo_gainchart_FP"]));
            }
            set {
                this["obrazo_gainchart_FP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string obrazo_gainchart_TN {
            get {
                return ((string)(this["obrazo_gainchart_TN"]));
            }
            set {
                this["obrazo_gainchart_TN"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string obrazo_gainchart_TP {
            get {
                return ((string)(this["obrazo_gainchart_TP"]));
            }
            set {
                this["obrazo_gainchart_TP"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string obrazo_gainchart_count {
            get {
                return ((string)(this["obrazo_gainchart_count"]));
            }
            set {
                this["obrazo_gainchart_count"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_data {
            get {
                return ((string)(this["obrazo_gainchart_data"]));
            }
            set {
                this["obrazo_gainchart_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_gainchart_data_where_hikaku {
            get {
                return ((string)(this["obrazo_gainchart_data_where_hikaku"]));
            }
            set {
                this["obrazo_gainchart_data_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_data_where_value {
            get {
                return ((string)(this["obrazo_gainchart_data_where_value"]));
            }
            set {
                this["obrazo_gainchart_data_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_data_where_var {
            get {
                return ((string)(this["obrazo_gainchart_data_where_var"]));
            }
            set {
                this["obrazo_gainchart_data_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_fext {
            get {
                return ((string)(this["obrazo_gainchart_fext"]));
            }
            set {
                this["obrazo_gainchart_fext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_gain")]
        public string obrazo_gainchart_gain {
            get {
                return ((string)(this["obrazo_gainchart_gain"]));
            }
            set {
                this["obrazo_gainchart_gain"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_gainchart_groupnode {
            get {
                return ((string)(this["obrazo_gainchart_groupnode"]));
            }
            set {
                this["obrazo_gainchart_groupnode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string obrazo_gainchart_groupnum {
            get {
                return ((string)(this["obrazo_gainchart_groupnum"]));
            }
            set {
                this["obrazo_gainchart_groupnum"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_groupvar {
            get {
                return ((string)(this["obrazo_gainchart_groupvar"]));
            }
            set {
                this["obrazo_gainchart_groupvar"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_libdir {
            get {
                return ((string)(this["obrazo_gainchart_libdir"]));
            }
            set {
                this["obrazo_gainchart_libdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_model {
            get {
                return ((string)(this["obrazo_gainchart_model"]));
            }
            set {
                this["obrazo_gainchart_model"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Y")]
        public string obrazo_gainchart_pos {
            get {
                return ((string)(this["obrazo_gainchart_pos"]));
            }
            set {
                this["obrazo_gainchart_pos"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_CONF")]
        public string obrazo_gainchart_pred {
            get {
                return ((string)(this["obrazo_gainchart_pred"]));
            }
            set {
                this["obrazo_gainchart_pred"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_gainchart_relative {
            get {
                return ((string)(this["obrazo_gainchart_relative"]));
            }
            set {
                this["obrazo_gainchart_relative"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_target {
            get {
                return ((string)(this["obrazo_gainchart_target"]));
            }
            set {
                this["obrazo_gainchart_target"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_test {
            get {
                return ((string)(this["obrazo_gainchart_test"]));
            }
            set {
                this["obrazo_gainchart_test"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_title {
            get {
                return ((string)(this["obrazo_gainchart_title"]));
            }
            set {
                this["obrazo_gainchart_title"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GAIN")]
        public string obrazo_gainchart_type {
            get {
                return ((string)(this["obrazo_gainchart_type"]));
            }
            set {
                this["obrazo_gainchart_type"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_y {
            get {
                return ((string)(this["obrazo_gainchart_y"]));
            }
            set {
                this["obrazo_gainchart_y"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_gainchart_ytype {
            get {
                return ((string)(this["obrazo_gainchart_ytype"]));
            }
            set {
                this["obrazo_gainchart_ytype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_nodetab_detail {
            get {
                return ((string)(this["obrazo_nodetab_detail"]));
            }
            set {
                this["obrazo_nodetab_detail"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_nodetab_labeldat {
            get {
                return ((string)(this["obrazo_nodetab_labeldat"]));
            }
            set {
                this["obrazo_nodetab_labeldat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_nodetab_labfext {
            get {
                return ((string)(this["obrazo_nodetab_labfext"]));
            }
            set {
                this["obrazo_nodetab_labfext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_nodetab_lablibdir {
            get {
                return ((string)(this["obrazo_nodetab_lablibdir"]));
            }
            set {
                this["obrazo_nodetab_lablibdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_nodetab_model {
            get {
                return ((string)(this["obrazo_nodetab_model"]));
            }
            set {
                this["obrazo_nodetab_model"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ascending")]
        public string obrazo_nodetab_order {
            get {
                return ((string)(this["obrazo_nodetab_order"]));
            }
            set {
                this["obrazo_nodetab_order"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_nodetab")]
        public string obrazo_nodetab_outtab {
            get {
                return ((string)(this["obrazo_nodetab_outtab"]));
            }
            set {
                this["obrazo_nodetab_outtab"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Y")]
        public string obrazo_nodetab_print {
            get {
                return ((string)(this["obrazo_nodetab_print"]));
            }
            set {
                this["obrazo_nodetab_print"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_nodetab_test {
            get {
                return ((string)(this["obrazo_nodetab_test"]));
            }
            set {
                this["obrazo_nodetab_test"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_nodetab_title {
            get {
                return ((string)(this["obrazo_nodetab_title"]));
            }
            set {
                this["obrazo_nodetab_title"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_control {
            get {
                return ((string)(this["obrazo_tree_control"]));
            }
            set {
                this["obrazo_tree_control"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_tree_control_where_hikaku {
            get {
                return ((string)(this["obrazo_tree_control_where_hikaku"]));
            }
            set {
                this["obrazo_tree_control_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_control_where_value {
            get {
                return ((string)(this["obrazo_tree_control_where_value"]));
            }
            set {
                this["obrazo_tree_control_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_control_where_var {
            get {
                return ((string)(this["obrazo_tree_control_where_var"]));
            }
            set {
                this["obrazo_tree_control_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public string obrazo_tree_cv_fold {
            get {
                return ((string)(this["obrazo_tree_cv_fold"]));
            }
            set {
                this["obrazo_tree_cv_fold"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string obrazo_tree_cv_seed {
            get {
                return ((string)(this["obrazo_tree_cv_seed"]));
            }
            set {
                this["obrazo_tree_cv_seed"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_cyclicx {
            get {
                return ((string)(this["obrazo_tree_cyclicx"]));
            }
            set {
                this["obrazo_tree_cyclicx"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_data {
            get {
                return ((string)(this["obrazo_tree_data"]));
            }
            set {
                this["obrazo_tree_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_tree_data_where_hikaku {
            get {
                return ((string)(this["obrazo_tree_data_where_hikaku"]));
            }
            set {
                this["obrazo_tree_data_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_data_where_value {
            get {
                return ((string)(this["obrazo_tree_data_where_value"]));
            }
            set {
                this["obrazo_tree_data_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_data_where_var {
            get {
                return ((string)(this["obrazo_tree_data_where_var"]));
            }
            set {
                this["obrazo_tree_data_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("&y")]
        public string obrazo_tree_dropx {
            get {
                return ((string)(this["obrazo_tree_dropx"]));
            }
            set {
                this["obrazo_tree_dropx"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public string obrazo_tree_err_rate {
            get {
                return ((string)(this["obrazo_tree_err_rate"]));
            }
            set {
                this["obrazo_tree_err_rate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_fext {
            get {
                return ((string)(this["obrazo_tree_fext"]));
            }
            set {
                this["obrazo_tree_fext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_labeldat {
            get {
                return ((string)(this["obrazo_tree_labeldat"]));
            }
            set {
                this["obrazo_tree_labeldat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_labfext {
            get {
                return ((string)(this["obrazo_tree_labfext"]));
            }
            set {
                this["obrazo_tree_labfext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_lablibdir {
            get {
                return ((string)(this["obrazo_tree_lablibdir"]));
            }
            set {
                this["obrazo_tree_lablibdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_tree_lastcatm {
            get {
                return ((string)(this["obrazo_tree_lastcatm"]));
            }
            set {
                this["obrazo_tree_lastcatm"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_libdir {
            get {
                return ((string)(this["obrazo_tree_libdir"]));
            }
            set {
                this["obrazo_tree_libdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public string obrazo_tree_maxcatn {
            get {
                return ((string)(this["obrazo_tree_maxcatn"]));
            }
            set {
                this["obrazo_tree_maxcatn"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public string obrazo_tree_maxlvl {
            get {
                return ((string)(this["obrazo_tree_maxlvl"]));
            }
            set {
                this["obrazo_tree_maxlvl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AUTO")]
        public string obrazo_tree_mincnt {
            get {
                return ((string)(this["obrazo_tree_mincnt"]));
            }
            set {
                this["obrazo_tree_mincnt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("STURGES")]
        public string obrazo_tree_nomergen {
            get {
                return ((string)(this["obrazo_tree_nomergen"]));
            }
            set {
                this["obrazo_tree_nomergen"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_ordinalx {
            get {
                return ((string)(this["obrazo_tree_ordinalx"]));
            }
            set {
                this["obrazo_tree_ordinalx"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_tree")]
        public string obrazo_tree_outmodel {
            get {
                return ((string)(this["obrazo_tree_outmodel"]));
            }
            set {
                this["obrazo_tree_outmodel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Y")]
        public string obrazo_tree_precat {
            get {
                return ((string)(this["obrazo_tree_precat"]));
            }
            set {
                this["obrazo_tree_precat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_save_CV_models {
            get {
                return ((string)(this["obrazo_tree_save_CV_models"]));
            }
            set {
                this["obrazo_tree_save_CV_models"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public string obrazo_tree_splitpts {
            get {
                return ((string)(this["obrazo_tree_splitpts"]));
            }
            set {
                this["obrazo_tree_splitpts"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_target {
            get {
                return ((string)(this["obrazo_tree_target"]));
            }
            set {
                this["obrazo_tree_target"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_testcontrol {
            get {
                return ((string)(this["obrazo_tree_testcontrol"]));
            }
            set {
                this["obrazo_tree_testcontrol"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_tree_testcontrol_where_hikaku {
            get {
                return ((string)(this["obrazo_tree_testcontrol_where_hikaku"]));
            }
            set {
                this["obrazo_tree_testcontrol_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_testcontrol_where_value {
            get {
                return ((string)(this["obrazo_tree_testcontrol_where_value"]));
            }
            set {
                this["obrazo_tree_testcontrol_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_testcontrol_where_var {
            get {
                return ((string)(this["obrazo_tree_testcontrol_where_var"]));
            }
            set {
                this["obrazo_tree_testcontrol_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_testdata {
            get {
                return ((string)(this["obrazo_tree_testdata"]));
            }
            set {
                this["obrazo_tree_testdata"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_tree_testdata_CV_flg {
            get {
                return ((string)(this["obrazo_tree_testdata_CV_flg"]));
            }
            set {
                this["obrazo_tree_testdata_CV_flg"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_tree_testdata_where_hikaku {
            get {
                return ((string)(this["obrazo_tree_testdata_where_hikaku"]));
            }
            set {
                this["obrazo_tree_testdata_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_testdata_where_value {
            get {
                return ((string)(this["obrazo_tree_testdata_where_value"]));
            }
            set {
                this["obrazo_tree_testdata_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_testdata_where_var {
            get {
                return ((string)(this["obrazo_tree_testdata_where_var"]));
            }
            set {
                this["obrazo_tree_testdata_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_testdir {
            get {
                return ((string)(this["obrazo_tree_testdir"]));
            }
            set {
                this["obrazo_tree_testdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_tfext {
            get {
                return ((string)(this["obrazo_tree_tfext"]));
            }
            set {
                this["obrazo_tree_tfext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_x {
            get {
                return ((string)(this["obrazo_tree_x"]));
            }
            set {
                this["obrazo_tree_x"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_y {
            get {
                return ((string)(this["obrazo_tree_y"]));
            }
            set {
                this["obrazo_tree_y"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_tree_ytype {
            get {
                return ((string)(this["obrazo_tree_ytype"]));
            }
            set {
                this["obrazo_tree_ytype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treeadd_addnode {
            get {
                return ((string)(this["obrazo_treeadd_addnode"]));
            }
            set {
                this["obrazo_treeadd_addnode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treeadd_addtwig {
            get {
                return ((string)(this["obrazo_treeadd_addtwig"]));
            }
            set {
                this["obrazo_treeadd_addtwig"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treeadd_labeldat {
            get {
                return ((string)(this["obrazo_treeadd_labeldat"]));
            }
            set {
                this["obrazo_treeadd_labeldat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treeadd_labfext {
            get {
                return ((string)(this["obrazo_treeadd_labfext"]));
            }
            set {
                this["obrazo_treeadd_labfext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treeadd_lablibdir {
            get {
                return ((string)(this["obrazo_treeadd_lablibdir"]));
            }
            set {
                this["obrazo_treeadd_lablibdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treeadd_model {
            get {
                return ((string)(this["obrazo_treeadd_model"]));
            }
            set {
                this["obrazo_treeadd_model"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treeadd_outmodel {
            get {
                return ((string)(this["obrazo_treeadd_outmodel"]));
            }
            set {
                this["obrazo_treeadd_outmodel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treecut_cutnode {
            get {
                return ((string)(this["obrazo_treecut_cutnode"]));
            }
            set {
                this["obrazo_treecut_cutnode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treecut_labeldat {
            get {
                return ((string)(this["obrazo_treecut_labeldat"]));
            }
            set {
                this["obrazo_treecut_labeldat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treecut_labfext {
            get {
                return ((string)(this["obrazo_treecut_labfext"]));
            }
            set {
                this["obrazo_treecut_labfext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treecut_lablibdir {
            get {
                return ((string)(this["obrazo_treecut_lablibdir"]));
            }
            set {
                this["obrazo_treecut_lablibdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treecut_maxlvl {
            get {
                return ((string)(this["obrazo_treecut_maxlvl"]));
            }
            set {
                this["obrazo_treecut_maxlvl"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treecut_model {
            get {
                return ((string)(this["obrazo_treecut_model"]));
            }
            set {
                this["obrazo_treecut_model"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treecut_outmodel {
            get {
                return ((string)(this["obrazo_treecut_outmodel"]));
            }
            set {
                this["obrazo_treecut_outmodel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treecut_outtwig {
            get {
                return ((string)(this["obrazo_treecut_outtwig"]));
            }
            set {
                this["obrazo_treecut_outtwig"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore2_model {
            get {
                return ((string)(this["obrazo_treescore2_model"]));
            }
            set {
                this["obrazo_treescore2_model"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_score_sas_code")]
        public string obrazo_treescore2_outcode {
            get {
                return ((string)(this["obrazo_treescore2_outcode"]));
            }
            set {
                this["obrazo_treescore2_outcode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore2_pred {
            get {
                return ((string)(this["obrazo_treescore2_pred"]));
            }
            set {
                this["obrazo_treescore2_pred"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MISSING")]
        public string obrazo_treescore2_unmatch {
            get {
                return ((string)(this["obrazo_treescore2_unmatch"]));
            }
            set {
                this["obrazo_treescore2_unmatch"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_control {
            get {
                return ((string)(this["obrazo_treescore_control"]));
            }
            set {
                this["obrazo_treescore_control"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_control_pred {
            get {
                return ((string)(this["obrazo_treescore_control_pred"]));
            }
            set {
                this["obrazo_treescore_control_pred"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_treescore_control_where_hikaku {
            get {
                return ((string)(this["obrazo_treescore_control_where_hikaku"]));
            }
            set {
                this["obrazo_treescore_control_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_control_where_value {
            get {
                return ((string)(this["obrazo_treescore_control_where_value"]));
            }
            set {
                this["obrazo_treescore_control_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_control_where_var {
            get {
                return ((string)(this["obrazo_treescore_control_where_var"]));
            }
            set {
                this["obrazo_treescore_control_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_data {
            get {
                return ((string)(this["obrazo_treescore_data"]));
            }
            set {
                this["obrazo_treescore_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_data_pred {
            get {
                return ((string)(this["obrazo_treescore_data_pred"]));
            }
            set {
                this["obrazo_treescore_data_pred"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_treescore_data_where_hikaku {
            get {
                return ((string)(this["obrazo_treescore_data_where_hikaku"]));
            }
            set {
                this["obrazo_treescore_data_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_data_where_value {
            get {
                return ((string)(this["obrazo_treescore_data_where_value"]));
            }
            set {
                this["obrazo_treescore_data_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_data_where_var {
            get {
                return ((string)(this["obrazo_treescore_data_where_var"]));
            }
            set {
                this["obrazo_treescore_data_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_fext {
            get {
                return ((string)(this["obrazo_treescore_fext"]));
            }
            set {
                this["obrazo_treescore_fext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_libdir {
            get {
                return ((string)(this["obrazo_treescore_libdir"]));
            }
            set {
                this["obrazo_treescore_libdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_model {
            get {
                return ((string)(this["obrazo_treescore_model"]));
            }
            set {
                this["obrazo_treescore_model"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_score_sas_code")]
        public string obrazo_treescore_outcode {
            get {
                return ((string)(this["obrazo_treescore_outcode"]));
            }
            set {
                this["obrazo_treescore_outcode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_outmodel {
            get {
                return ((string)(this["obrazo_treescore_outmodel"]));
            }
            set {
                this["obrazo_treescore_outmodel"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_treescore")]
        public string obrazo_treescore_outscore {
            get {
                return ((string)(this["obrazo_treescore_outscore"]));
            }
            set {
                this["obrazo_treescore_outscore"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_pred {
            get {
                return ((string)(this["obrazo_treescore_pred"]));
            }
            set {
                this["obrazo_treescore_pred"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_predtype {
            get {
                return ((string)(this["obrazo_treescore_predtype"]));
            }
            set {
                this["obrazo_treescore_predtype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_target {
            get {
                return ((string)(this["obrazo_treescore_target"]));
            }
            set {
                this["obrazo_treescore_target"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MISSING")]
        public string obrazo_treescore_unmatch {
            get {
                return ((string)(this["obrazo_treescore_unmatch"]));
            }
            set {
                this["obrazo_treescore_unmatch"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treescore_y {
            get {
                return ((string)(this["obrazo_treescore_y"]));
            }
            set {
                this["obrazo_treescore_y"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treetab_depth {
            get {
                return ((string)(this["obrazo_treetab_depth"]));
            }
            set {
                this["obrazo_treetab_depth"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_treetab_detail {
            get {
                return ((string)(this["obrazo_treetab_detail"]));
            }
            set {
                this["obrazo_treetab_detail"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treetab_labeldat {
            get {
                return ((string)(this["obrazo_treetab_labeldat"]));
            }
            set {
                this["obrazo_treetab_labeldat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treetab_labfext {
            get {
                return ((string)(this["obrazo_treetab_labfext"]));
            }
            set {
                this["obrazo_treetab_labfext"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treetab_lablibdir {
            get {
                return ((string)(this["obrazo_treetab_lablibdir"]));
            }
            set {
                this["obrazo_treetab_lablibdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treetab_model {
            get {
                return ((string)(this["obrazo_treetab_model"]));
            }
            set {
                this["obrazo_treetab_model"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_treetab")]
        public string obrazo_treetab_outtab {
            get {
                return ((string)(this["obrazo_treetab_outtab"]));
            }
            set {
                this["obrazo_treetab_outtab"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_treetab_parent {
            get {
                return ((string)(this["obrazo_treetab_parent"]));
            }
            set {
                this["obrazo_treetab_parent"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Y")]
        public string obrazo_treetab_print {
            get {
                return ((string)(this["obrazo_treetab_print"]));
            }
            set {
                this["obrazo_treetab_print"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treetab_test {
            get {
                return ((string)(this["obrazo_treetab_test"]));
            }
            set {
                this["obrazo_treetab_test"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_treetab_title {
            get {
                return ((string)(this["obrazo_treetab_title"]));
            }
            set {
                this["obrazo_treetab_title"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_control {
            get {
                return ((string)(this["obrazo_upliftchart_control"]));
            }
            set {
                this["obrazo_upliftchart_control"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_control_pred {
            get {
                return ((string)(this["obrazo_upliftchart_control_pred"]));
            }
            set {
                this["obrazo_upliftchart_control_pred"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_upliftchart_control_where_hikaku {
            get {
                return ((string)(this["obrazo_upliftchart_control_where_hikaku"]));
            }
            set {
                this["obrazo_upliftchart_control_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_control_where_value {
            get {
                return ((string)(this["obrazo_upliftchart_control_where_value"]));
            }
            set {
                this["obrazo_upliftchart_control_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_control_where_var {
            get {
                return ((string)(this["obrazo_upliftchart_control_where_var"]));
            }
            set {
                this["obrazo_upliftchart_control_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_data {
            get {
                return ((string)(this["obrazo_upliftchart_data"]));
            }
            set {
                this["obrazo_upliftchart_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_data_pred {
            get {
                return ((string)(this["obrazo_upliftchart_data_pred"]));
            }
            set {
                this["obrazo_upliftchart_data_pred"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("=")]
        public string obrazo_upliftchart_data_where_hikaku {
            get {
                return ((string)(this["obrazo_upliftchart_data_where_hikaku"]));
            }
            set {
                this["obrazo_upliftchart_data_where_hikaku"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_data_where_value {
            get {
                return ((string)(this["obrazo_upliftchart_data_where_value"]));
            }
            set {
                this["obrazo_upliftchart_data_where_value"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_data_where_var {
            get {
                return ((string)(this["obrazo_upliftchart_data_where_var"]));
            }
            set {
                this["obrazo_upliftchart_data_where_var"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_upliftchart_groupnode {
            get {
                return ((string)(this["obrazo_upliftchart_groupnode"]));
            }
            set {
                this["obrazo_upliftchart_groupnode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string obrazo_upliftchart_groupnum {
            get {
                return ((string)(this["obrazo_upliftchart_groupnum"]));
            }
            set {
                this["obrazo_upliftchart_groupnum"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_groupvar {
            get {
                return ((string)(this["obrazo_upliftchart_groupvar"]));
            }
            set {
                this["obrazo_upliftchart_groupvar"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_model {
            get {
                return ((string)(this["obrazo_upliftchart_model"]));
            }
            set {
                this["obrazo_upliftchart_model"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("N")]
        public string obrazo_upliftchart_relative {
            get {
                return ((string)(this["obrazo_upliftchart_relative"]));
            }
            set {
                this["obrazo_upliftchart_relative"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_target {
            get {
                return ((string)(this["obrazo_upliftchart_target"]));
            }
            set {
                this["obrazo_upliftchart_target"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_test {
            get {
                return ((string)(this["obrazo_upliftchart_test"]));
            }
            set {
                this["obrazo_upliftchart_test"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_title {
            get {
                return ((string)(this["obrazo_upliftchart_title"]));
            }
            set {
                this["obrazo_upliftchart_title"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_uplift")]
        public string obrazo_upliftchart_uplift {
            get {
                return ((string)(this["obrazo_upliftchart_uplift"]));
            }
            set {
                this["obrazo_upliftchart_uplift"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string obrazo_upliftchart_y {
            get {
                return ((string)(this["obrazo_upliftchart_y"]));
            }
            set {
                this["obrazo_upliftchart_y"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("まだ設定されていません")]
        public string parmsetdir {
            get {
                return ((string)(this["parmsetdir"]));
            }
            set {
                this["parmsetdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("まだ設定されていません")]
        public string rootfolder {
            get {
                return ((string)(this["rootfolder"]));
            }
            set {
                this["rootfolder"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string selected_item1 {
            get {
                return ((string)(this["selected_item1"]));
            }
            set {
                this["selected_item1"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BEST8.")]
        public string settei_aicf {
            get {
                return ((string)(this["settei_aicf"]));
            }
            set {
                this["settei_aicf"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("comma16.")]
        public string settei_amountf {
            get {
                return ((string)(this["settei_amountf"]));
            }
            set {
                this["settei_amountf"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("[C]")]
        public string settei_c_label {
            get {
                return ((string)(this["settei_c_label"]));
            }
            set {
                this["settei_c_label"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("[D]")]
        public string settei_d_label {
            get {
                return ((string)(this["settei_d_label"]));
            }
            set {
                this["settei_d_label"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("GIF")]
        public string settei_dev {
            get {
                return ((string)(this["settei_dev"]));
            }
            set {
                this["settei_dev"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("[D]-[C]")]
        public string settei_dif_label {
            get {
                return ((string)(this["settei_dif_label"]));
            }
            set {
                this["settei_dif_label"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("shift-jis")]
        public string settei_encoding {
            get {
                return ((string)(this["settei_encoding"]));
            }
            set {
                this["settei_encoding"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ENGLISH")]
        public string settei_graph_language {
            get {
                return ((string)(this["settei_graph_language"]));
            }
            set {
                this["settei_graph_language"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("JAPANESE")]
        public string settei_language {
            get {
                return ((string)(this["settei_language"]));
            }
            set {
                this["settei_language"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BEST8.")]
        public string settei_meanf {
            get {
                return ((string)(this["settei_meanf"]));
            }
            set {
                this["settei_meanf"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7.2")]
        public string settei_pctf {
            get {
                return ((string)(this["settei_pctf"]));
            }
            set {
                this["settei_pctf"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5.3")]
        public string settei_r2f {
            get {
                return ((string)(this["settei_r2f"]));
            }
            set {
                this["settei_r2f"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("stat_model_parameters")]
        public string stat_model_ParameterEstimates {
            get {
                return ((string)(this["stat_model_ParameterEstimates"]));
            }
            set {
                this["stat_model_ParameterEstimates"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string stat_model_classx {
            get {
                return ((string)(this["stat_model_classx"]));
            }
            set {
                this["stat_model_classx"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string stat_model_data {
            get {
                return ((string)(this["stat_model_data"]));
            }
            set {
                this["stat_model_data"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Y")]
        public string stat_model_intselect {
            get {
                return ((string)(this["stat_model_intselect"]));
            }
            set {
                this["stat_model_intselect"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public string stat_model_maxiter {
            get {
                return ((string)(this["stat_model_maxiter"]));
            }
            set {
                this["stat_model_maxiter"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string stat_model_numx {
            get {
                return ((string)(this["stat_model_numx"]));
            }
            set {
                this["stat_model_numx"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("_stat_model_outcode")]
        public string stat_model_outcode {
            get {
                return ((string)(this["stat_model_outcode"]));
            }
            set {
                this["stat_model_outcode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NONE")]
        public string stat_model_selection {
            get {
                return ((string)(this["stat_model_selection"]));
            }
            set {
                this["stat_model_selection"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.15")]
        public string stat_model_slentry {
            get {
                return ((string)(this["stat_model_slentry"]));
            }
            set {
                this["stat_model_slentry"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.15")]
        public string stat_model_slstay {
            get {
                return ((string)(this["stat_model_slstay"]));
            }
            set {
                this["stat_model_slstay"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string stat_model_target {
            get {
                return ((string)(this["stat_model_target"]));
            }
            set {
                this["stat_model_target"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string stat_model_testdata {
            get {
                return ((string)(this["stat_model_testdata"]));
            }
            set {
                this["stat_model_testdata"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string stat_model_y {
            get {
                return ((string)(this["stat_model_y"]));
            }
            set {
                this["stat_model_y"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string stat_model_ytype {
            get {
                return ((string)(this["stat_model_ytype"]));
            }
            set {
                this["stat_model_ytype"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool vallabel_chk {
            get {
                return ((bool)(this["vallabel_chk"]));
            }
            set {
                this["vallabel_chk"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool varlabel_chk {
            get {
                return ((bool)(this["varlabel_chk"]));
            }
            set {
                this["varlabel_chk"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string version {
            get {
                return ((string)(this["version"]));
            }
            set {
                this["version"] = value;
            }
        }
    }
}
