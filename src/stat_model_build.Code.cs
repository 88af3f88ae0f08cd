/*
 * Builds the text of a SAS program from the form's text boxes and checks which of those inputs are
 * filled in. generate_code puts together five string segments: library setup, output libraries,
 * model fitting, an optional block that rebuilds parameter estimates, and a DATA step that writes
 * a scoring-code file. An empty target field selects linear regression, and a filled one selects
 * logistic regression; the classx field decides whether class variables are handled. The joined
 * text goes to code, and a display copy goes to disp_code and textBox2. hissu_chk recolours fields
 * and shows or hides controls and the submit button, depending on which fields are filled and
 * which output files already exist.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
namespace WindowsFormsApplication1
{
    public partial class stat_model_build : Form
    {
        /// <summary>
        /// Rebuilds the whole program on every call, reading only the form controls and the
        /// rootfolder setting. The output paths must match the ones hissu_chk checks: the parameter
        /// table goes under rootfolder\statmodel\&lt;ParameterEstimates&gt; and the scoring file
        /// under rootfolder\scorecode\&lt;outcode&gt;.
        /// </summary>
        internal void generate_code()
        {
            // Both boxes are emptied first because the loop at the end appends to them with +=.
            // Without this, each call would stack a new program under the old one.
            code.Text = "";
            disp_code.Text = "";

            // Root folder for the HTML output, the outparm parameter library and the written
            // scoring file. The same setting is read again in hissu_chk.
            string rootfolder = Properties.Settings.Default.rootfolder;

            // Five segments, filled in order from setup to scoring. A segment that no branch
            // assigns stays null.
            string[] part = new string[5];

            // Segment 0 points libref data at datadir\data, turns off missing-format errors and
            // opens the stored-macro library. Path.GetDirectoryName drops the file name from
            // lblSASMACR, so a label of a\b\c.x gives the folder a\b.
            part[0] = "libname data " + "\"" + datadir.Text + @"\" + data.Text + "\"" + ";\r\n" +  "options nofmterr;\r\n"+ "libname mstore1 " + "\"" + Path.GetDirectoryName(lblSASMACR.Text) +"\"" +";"+"\r\noptions mstored sasmstore=mstore1;\r\n";
            // Segment 1 assigns outparm to a folder named after the ParameterEstimates table. The
            // ODS output statements below write the fitted estimates into that library.
            part[1] = "goptions device=gif cback=white;\r\n" + "libname library (data);\r\n" + "libname outparm " + "\"" + rootfolder + @"\statmodel\" + ParameterEstimates.Text + "\"" + ";\r\n";
            // No target value means a continuous response, so a linear model is fitted. Macro
            // %regchk opens in this branch and only closes at the end of part[4], so &ver1 stays
            // in scope for every later %if.
            if (target.Text == "")
            {
                // Without class variables, proc reg takes the numeric predictors directly. Spaces
                // in numx become line breaks, so each predictor sits on its own line of the model
                // statement.
                if (classx.Text == "")
                {
                    // For SAS 9.2 or later the first %if block keeps ParameterEstimates and writes
                    // a model statement that ends at "/ ". The options are appended after both %if
                    // blocks, so they attach to whichever model statement the macro keeps. For
                    // older releases the %else block opens ODS HTML instead.
                    part[2] = "%macro regchk;\r\n" + "%let ver1=&sysver;" + "%if" + " %eval(&ver1 >= 9.2) %then %do;\r\n" + "ods html body=" + "\"" + "stat_output.html" + "\"" + " path=" + "\"" + rootfolder + @"\html\stat_output" +"\"" + ";\r\n" + "ods output " + "ParameterEstimates=outparm." + ParameterEstimates.Text + ";\r\n" + "proc " + "reg" + " data=" + "data." + data.Text +  ";\r\n" + "model " + y.Text + "=" + numx.Text.Replace(" ","\r\n") + "\r\n" + "/ " + "%end;\r\n" + "%else %do;\r\n" + "ods html body=\"stat_output.html\" path=" + "\"" +  rootfolder + @"\html\stat_output"+ "\"" + ";\r\n" + "%end;\r\n";

                    // Only the older-release block changes here. With no selection method the
                    // plain ParameterEstimates table is captured; with one, the SelParmEst table
                    // is captured. outest=est writes the est data set that part[3] transposes.
                    if (radio_selection_nothing.Checked)
                    {
                        part[2] = part[2] +
                             "%if %eval(&ver1 <= 9.1) %then %do;\r\n" +
                            "ods output " + "ParameterEstimates=outparm." + ParameterEstimates.Text + ";\r\n" + "proc " + "reg" + " data=" + "data." + data.Text +" outest=est;" + "\r\n" + "model " + y.Text + " = " + numx.Text.Replace(" ", "\r\n") + "/ "+"\r\n" +
                            "%end;\r\n";
                    }
                    else
                    {
                        part[2] = part[2] +
                             "%if %eval(&ver1 <= 9.1) %then %do;\r\n" +
                            "ods output " + "SelParmEst=outparm." + ParameterEstimates.Text + ";\r\n" + "proc " + "reg" + " data=" + "data." + data.Text + " outest=est;" + "\r\n" + "model " + y.Text + " = " + numx.Text.Replace(" ", "\r\n") + "/ " + "\r\n" +
                            "%end;\r\n";
                    }
                }
                else if (classx.Text != "")
                {
                    // With class variables, newer releases fit proc glmselect with a class
                    // statement. Older releases first run proc glmmod with noint to build a
                    // dummy-coded design data set. The following proc reg then names its
                    // predictors with the col: prefix list, meaning every design column starting
                    // with col.
                    part[2] = "%macro regchk;\r\n" + "%let ver1=&sysver;" + "%if" + " %eval(&ver1 >= 9.2) %then %do;\r\n" + "ods html body=" + "\"" + "stat_output.html" + "\"" + " path=" + "\"" + rootfolder + @"\html\stat_output" + "\"" + ";\r\n" + "ods output " + "ParameterEstimates=outparm." + ParameterEstimates.Text + ";\r\n" + "proc " + "glmselect" + " data=" + "data." + data.Text + ";\r\n" + "class " + classx.Text.Replace(" ", "\r\n") + ";\r\n" + "model " + y.Text + "=" + numx.Text.Replace(" ", "\r\n") +"\r\n"+classx.Text.Replace(" ", "\r\n") + "/ " + "%end;\r\n" + "%else %do;\r\n" + "proc glmmod" +" data=data."+ data.Text + " outdesign=design;\r\n" + "class " + classx.Text.Replace(" ", "\r\n") + ";\r\n" + "model " + y.Text + "=" + numx.Text.Replace(" ", "\r\n") +"\r\n"+ classx.Text + "/noint;\r\nformat _all_;" + "\r\n" + "run;\r\n"+ "ods html body=\"stat_output.html\" path=" + "\"" + rootfolder + @"\html\stat_output" + "\"" + ";\r\n" + "%end;\r\n";
                    // As in the no-class branch, the radio choice picks which ODS table the
                    // older-release proc reg captures. Here the model reads the design data set
                    // rather than data.<data>.
                    if (radio_selection_nothing.Checked)
                    {
                        part[2] = part[2] +
                       "%if %eval(&ver1 <= 9.1) %then %do;\r\n" +
                       "ods output " + "ParameterEstimates=outparm." + ParameterEstimates.Text + ";\r\n" + "proc " + "reg" + " data=" + "design" + " outest=est;\r\n" + "model " + y.Text + " = " + "col:"  + "/ " + "\r\n" +
                       "%end;\r\n";
                    }
                    else
                    {
                        part[2] = part[2] +
                        "%if %eval(&ver1 <= 9.1) %then %do;\r\n" +
                        "ods output " + "SelParmEst=outparm." + ParameterEstimates.Text  + ";\r\n" + "proc " + "reg" + " data=" + "design" + " outest=est;\r\n" + "model " + y.Text + " = " +"col:" + "/ "+"\r\n" +
                        "%end;\r\n";
                    }
                }


                // "N" in intselect adds noint to the option list still open after the slash.
                if (intselect.Text == "N")
                {
                    part[2] = part[2] + " noint";
                }
                // FORWARD, BACKWARD and STEPWISE copy the slentry and slstay text unchanged; for
                // example, STEPWISE with 0.05 and 0.1 gives " selection=stepwise slentry=0.05
                // slstay=0.1". NONE adds selection=none, and any other text adds no selection
                // option.
                if (selection_method.Text == "FORWARD")
                {
                    part[2] = part[2] + " selection=forward" 
                        + " slentry=" + slentry.Text + " slstay=" + slstay.Text;
                }
                else if (selection_method.Text == "BACKWARD")
                {
                    part[2] = part[2] + " selection=backward"

                       + " slentry=" + slentry.Text + " slstay=" + slstay.Text;
                }
                else if (selection_method.Text == "STEPWISE")
                {
                    part[2] = part[2] + " selection=stepwise"
                       + " slentry=" + slentry.Text + " slstay=" + slstay.Text;
                }
                else if (selection_method.Text == "NONE")
                {
                    part[2] = part[2] + " selection=none";
                }
                // Closes the pending model statement with a semicolon, then clears formats and
                // runs the procedure. It must come after all option appends, since those extend
                // the same statement.
                part[2] = part[2] + ";\r\n" + "format _all_;\r\nrun;quit;\r\n";
                // Closes the ODS destinations. In the regression-with-selection case without class
                // variables this value is overwritten below, and with class variables it is
                // extended.
                part[3] = "ods output close;\r\n" + "ods html close;\r\n";
            }
            else
            {
                // A target value means a two-level logistic model. ytype decides how the response
                // is recoded: C for character, N for numeric.
                if (ytype.Text == "C")
                {
                    // Writes a work data set with the same name, dropping rows whose response is
                    // blank. The target text goes in verbatim as a SAS expression, so for a
                    // character response it carries its own quotes: with 'RED', matching rows keep
                    // RED and all others become NON_RED. The response is then renamed back to y.
                    part[2] = "data " + data.Text + "(rename=(__target=" + y.Text + "));\r\n" + "set data." + data.Text + ";\r\n" + "if " + y.Text + " = '' then delete;\r\nelse if " + y.Text + " ne " + target.Text + "\r\n" + " then __target = " + "\'" + "NON_" + "\'" + "||left(trim(" + target.Text + "));" + "\r\nelse __target = trim(" + target.Text + ");\r\n" + "drop " + y.Text + ";\r\n" + "run;\r\n";
                }
                else if (ytype.Text == "N")
                {
                    // Macro %chk puts = in front of the target when it contains neither > nor <,
                    // so 5 becomes =5 while >=5 stays a condition. Rows meeting the condition get
                    // the target text as their level, and the rest get NON_ plus that text. Rows
                    // with a missing response are dropped.
                    part[2] = "%macro chk;%let _joken=%left(%bquote(" + target.Text + "));\r\n%if %index(&_joken,%bquote(>))=0 and %index(&_joken,%bquote(<))=0 %then %let _joken=%str(=)&_joken;\r\n" + "data " + data.Text + "(rename=(__target=" + y.Text + "));\r\n" + "set data." + data.Text + ";\r\n" + "if " + y.Text + " = . then delete;\r\nelse if " + y.Text + " &_joken \r\n"
                        + " then __target = left(trim('" + target.Text + "'));\r\nelse __target = " + "\'" + "NON_" + "\'" + "||left(trim('" + target.Text + "'));\r\n" + "drop " + y.Text + ";\r\n" + "run;\r\n%mend chk;%chk;\r\n";
                }

                    // Starts the ODS HTML output and captures ParameterEstimates into outparm.
                    // With class variables it also saves ClassLevelInfo into levels.
                    if (classx.Text == "")
                    {
                        part[2] = part[2] + "ods html body=\"stat_output.html\" path=" + "\"" + rootfolder + @"\html\stat_output" + "\"" + ";\r\n" + "ods output " + "ParameterEstimates=outparm." + ParameterEstimates.Text + ";\r\n";
                    }
                    else if (classx.Text != "")
                    {
                        part[2] = part[2] + "ods html body=\"stat_output.html\" path=" + "\"" + rootfolder + @"\html\stat_output" + "\"" + ";\r\n" + "ods output " + "ParameterEstimates=outparm." + ParameterEstimates.Text + " ClassLevelInfo=levels;\r\n";
                    }
                    if (classx.Text == "")
                    {
                        // proc logistic reads the recoded work data set, not data.<data>. The
                        // target text, with double quotes removed, becomes the event= level, so
                        // the modelled probability is that of the target level.
                        part[2] = part[2] + "proc " + "logistic" + " data=" +  data.Text + ";\r\n" + "model " + y.Text + "(event=" + "\"" + target.Text.Replace("\"","") + "\"" + ")" + " = " + numx.Text.Replace(" ","\r\n");
                     }
                    else if (classx.Text != "")
                    {
                        // Class variables use param=GLM coding and follow the numeric predictors
                        // in the model statement, one per line.
                        part[2] = part[2] + "proc " + "logistic" + " data=" +  data.Text + ";\r\n" + "class " + classx.Text.Replace(" ", "\r\n") + "/ param=GLM;\r\n" + "model " + y.Text + "(event=" + "\"" + target.Text.Replace("\"", "") + "\"" + ")" + " = " + numx.Text.Replace(" ", "\r\n") +"\r\n"+ classx.Text.Replace(" ", "\r\n");
                    }
                    // Starts the option list after the slash with maxiter taken from its text box.
                    if (target.Text != "")
                    {
                        part[2] = part[2] + "/ maxiter=" + maxiter.Text;
                    }
                    else
                    {
                        part[2] = part[2]  + "/";
                    }

                    // The noint and selection options below follow the same rules as in the
                    // regression branch.
                    if (intselect.Text == "N")
                    {
                        part[2] = part[2] + " noint";
                    }
                    if (selection_method.Text == "FORWARD")
                    {
                        part[2] = part[2] + " selection=forward"
                            + " slentry=" + slentry.Text + " slstay=" + slstay.Text;
                    }
                    else if (selection_method.Text == "BACKWARD")
                    {
                        part[2] = part[2] + " selection=backward"

                           + " slentry=" + slentry.Text + " slstay=" + slstay.Text;
                    }
                    else if (selection_method.Text == "STEPWISE")
                    {
                        part[2] = part[2] + " selection=stepwise"
                           + " slentry=" + slentry.Text + " slstay=" + slstay.Text;
                    }
                    else if (selection_method.Text == "NONE")
                    {
                        part[2] = part[2] + " selection=none";
                    }
                    // Ends the model statement and runs proc logistic; the following line closes
                    // ODS as in the regression branch.
                    part[2] = part[2] + ";\r\n" + "format _all_;\r\nrun;quit;\r\n";
                    part[3] = "ods output close;\r\n" + "ods html close;\r\n";
            }
            // Applies only to regression with a selection method, and its code runs only for
            // releases up to 9.1. It rebuilds outparm.<ParameterEstimates> from the outest data
            // set so that part[4] can read it the same way for every release.
            if (target.Text == "" && !radio_selection_nothing.Checked)
            {

                if (classx.Text == "")
                {
                    if (intselect.Text == "N")
                    {
                        // Transposes est so each predictor becomes a row with its estimate in
                        // COL1; a missing COL1 means selection dropped that predictor. The
                        // intercept column is kept unless noint was chosen.
                        part[3] = part[3] = "%if %eval(&ver1 <= 9.1) %then %do;\r\n" + "proc " + "transpose" + " data=est" + "(keep=" + numx.Text.Replace(" ", "\r\n") + ") out=est2;run;\r\n";
                    }
                    else
                    {
                        part[3] = part[3] = "%if %eval(&ver1 <= 9.1) %then %do;\r\n" + "proc " + "transpose" + " data=est" +  "(keep=" + numx.Text.Replace(" ", "\r\n") + " " + "intercept" + ") out=est2;run;\r\n";
                    }

                    // parmlabel keeps the rows with a non-missing estimate, numbers them and
                    // stores their count in NO. SelparmEst2 reads the last &NO rows of the
                    // captured table with point=. For example, 20 rows and NO=3 reads rows 18 to
                    // 20. Both sets are sorted by variable and merged to add labels, keeping only
                    // SelParmEst2 rows.
                    part[3] = part[3] + "data parmlabel(rename=(_name_=variable _label_=label));\r\n" + "set est2 end=eee;\r\n" +
                        "if " +"COL1" + " ne" + " .;\r\nno+1;\r\ncall symput('NO',compress(put(no,8.)));\r\nkeep _name_ _label_ no;" +
                        "\r\n" + "run;\r\n" + "data SelparmEst2;\r\ndo p=nobs-&no." + "+1 to " + "nobs;\r\n" + "set outparm." + ParameterEstimates.Text + " point=p nobs=nobs;\r\n" + "no+1;\r\n" + "output;\r\n" +
                        "end;" +
                        "\r\n" + "stop;\r\n" + "run;\r\n" + "proc sort data=SelParmEst2;by variable;run;\r\n" + "proc sort data=parmlabel;by variable;run;\r\ndata parameters;\r\nmerge SelParmEst2(in=in1) parmlabel(keep=variable label);\r\nby variable;\r\nif in1;\r\nrun;\r\n";
                    // Sorting by no puts the estimates back in the order they were read. The
                    // result replaces the table in outparm, and %end closes the older-release
                    // block.
                    part[3] = part[3] + "proc sort data=parameters out=outparm." + ParameterEstimates.Text + ";by no;run;\r\n" + "%end;\r\n";
                }
                else if (classx.Text != "")
                {
                    // Class version of the rebuild. All of est is transposed, then only rows named
                    // COL… or INTERCEPT are kept, since those are the design columns from glmmod.
                    // The rest matches the no-class steps.
                    part[3] = part[3] +
                    "%if %eval(&ver1 <= 9.1) %then %do;\r\n" +
                    "proc " + "transpose" + " data=est" + " out=est2;run;\r\n" + "data parmlabel(rename=(_name_=variable _label_=label));\r\n" + "set est2 end=eee;\r\n" +
                        "if substr(upcase(_name_),1,3)='COL' or upcase(_name_)='INTERCEPT';\r\n"+
                        "if " +"COL1" + " ne" + " .;\r\nno+1;\r\ncall symput('NO',compress(put(no,8.)));\r\nkeep _name_ _label_ no;" +
                        "\r\n" + "run;\r\n" + "data SelparmEst2;\r\ndo p=nobs-&no." + "+1 to " + "nobs;\r\n" + "set outparm." + ParameterEstimates.Text  + " point=p nobs=nobs;\r\n" + "no+1;\r\n" + "output;\r\n" +
                        "end;" +
                        "\r\n" + "stop;\r\n" + "run;\r\n" + "proc sort data=SelParmEst2;by variable;run;\r\n" + "proc sort data=parmlabel;by variable;run;\r\ndata parameters;\r\nmerge SelParmEst2(in=in1) parmlabel(keep=variable label);\r\nby variable;\r\nif in1;\r\nrun;\r\n" + 
                        "proc sort data=parameters out=outparm." + ParameterEstimates.Text  + ";by no;run;\r\n" +
                    "%end;\r\n";
                }
            }
            // part[4] holds a DATA step that writes the scoring file to
            // rootfolder\scorecode\<outcode>\<outcode>. Text inside single-quoted put strings,
            // such as &stat_pred, is written literally and resolved only when the scoring code
            // runs, while &sysdate. in double quotes resolves now. The written %let gives
            // stat_pred as the default name of the prediction variable.
            if (target.Text == "")
            {
                // Without class variables the parameter table already has a Variable column with
                // plain predictor names.
                if (classx.Text == "")
                {
                    // items lists each non-intercept variable once. The DATA step reads items,
                    // then the estimates, to build a single if/else chain. It first writes "if x =
                    // . then &stat_pred = .; else" per predictor, then one assignment. The first
                    // non-zero estimate starts "&stat_pred = ", and later ones add a sign and an
                    // absolute value: intercept 2 and x at -0.5 give "&stat_pred = 2 - 0.5 * x ;".
                    // Zero or missing estimates are skipped, and end of input writes the
                    // semicolon.
                    part[4] =
                        "%if %eval(&ver1 >= 9.2) %then %do;\r\n" +
                        "data outparm;set outparm." + ParameterEstimates.Text + ";\r\nrun;\r\n" +
                        "%end;\r\n" +
                        "%else %do;\r\ndata outparm;set outparm." + ParameterEstimates.Text + ";\r\nrun;\r\n" +
                        "%end;\r\n" +
                        "data items;\r\nlength varname $32;\r\n" +
                        "set outparm;\r\nby variable notsorted;\r\n" +
                        "if upcase(variable) ne 'INTERCEPT' and first.variable;\r\n" +
                        "varname=variable;\r\ntype='N';\r\nkeep varname type;\r\nrun;\r\n" +
                        "data _null_;\r\nset items(in=in1) outparm(in=in2) end=eee;\r\n" +
                        "file " + "'" + rootfolder + @"\scorecode\" + outcode.Text + @"\"+ outcode.Text + "'" + ";\r\n" +
                    "if _n_=1 then do;\r\n" +
                    "put '/* REGRESSION MODEL SCORING CODE by Sample Analytics Co. */';\r\n" +
                    "put '/* MODEL DATA SET NAME: " + data.Text + " */';\r\n" +
                    "put '/* DEPENDENT VARIABLE: " + y.Text + " */';\r\n" +
                    "put \"/* DATE: &sysdate. */\";\r\n" +
                    "put '%let stat_pred=stat_pred;';\r\n" +
                    "end;\r\n" +
                    "if in1 then do;\r\n" +
                    "put 'if ' varname '= . then &stat_pred = .; else';\r\n" +
                    "end;\r\n" +
                    "else if in2 then do;\r\n" +
                    "if estimate in (. 0) then do;\r\n" +
                    "if eee then put ' ;';\r\n" +
                    "delete;\r\n" +
                    "end;\r\n" +
                    "else do;\r\n" +
                    "_nnn+1;\r\n" +
                    "if _nnn=1 then do;\r\n" +
                    "put '&stat_pred = ' @;\r\n" +
                    "if upcase(variable)='INTERCEPT' then put estimate;\r\n" +
                    "else do;\r\n" +
                    "varname=trim(variable);\r\n" +
                    "put estimate '* ' varname;\r\n" +
                    "end;\r\nend;\r\n" +
                    "else do;\r\n" +
                    "if estimate>0 then put ' + ' @;\r\n" +
                    "else if estimate <0 then put ' - ' @;\r\n" +
                    "estimate2=abs(estimate);\r\n" +
                    "if upcase(variable)='INTERCEPT' then put estimate2;\r\n" +
                    "else do;\r\n" +
                    "varname=trim(variable);\r\n" +
                    "put estimate2 '* ' varname;\r\n" +
                    "end;\r\nend;\r\n" +
                    "if eee then put ' ;';\r\nend;\r\nend;\r\nrun;\r\n%mend regchk;%regchk;\r\n";
                }
                else if (classx.Text != "")
                {
                    // For newer releases the Parameter text, such as "region east", gives the
                    // variable as its first word and the level as its second; a second word marks
                    // a class variable. V1…Vn and VNUM name the class variables, and proc freq
                    // lists their non-blank levels from the data. These are transposed into _VALUE
                    // columns and merged by the numbering in items2. The scoring code then sets a
                    // missing prediction for unseen levels with "not in (…)" and writes terms like
                    // estimate * (region = "east"). Older releases write only missing-value guards
                    // and plain terms.
                    part[4] =
                        "%if %eval(&ver1 >= 9.2) %then %do;\r\n" +
                        "data outparm;set outparm." + ParameterEstimates.Text + ";\r\nrename parameter=label;\r\nrun;\r\n" +
                        "%end;\r\n" +
                        "%else %do;\r\ndata outparm;set outparm." + ParameterEstimates.Text + ";\r\nrun;\r\n" +
                        "%end;\r\n" +
                        "data outparm2;\r\nset outparm;\r\nvariable=scan(label,1,' ');\r\nrun;\r\n" +
                        "data items;\r\nset outparm2;\r\nby variable notsorted;\r\n" +
                        "if upcase(variable) ne 'INTERCEPT' and first.variable;\r\n" +
                        "varname=trim(scan(label,1,' '));\r\nif scan(label,2,' ') ne '' then type='C';else type='N';\r\n" +
                        "keep varname type;\r\n" +
                        "run;\r\n" +
                        "%let VNUM=0;\r\n" +
                        "data _null_;\r\n" +
                        "set items end=eee;\r\n" +
                        "if type='C' then do;\r\n" +
                        "length varn $8;\r\n" +
                        "no+1;varn=compress('V'||put(no,7.));\r\n" +
                        "call symput(varn,compress(varname));\r\n" +
                        "end;\r\n" +
                        "if eee then call symput('VNUM',compress(put(no,7.)));\r\n" +
                        "run;\r\n" +
                        "%if &VNUM>=1 %then %do;\r\n" +
                        "proc freq data=data." + data.Text + ";\r\n" +
                        "%do i=1 %to &VNUM;\r\n" +
                        "table &&V&i/noprint out=VAL&i(keep=&&V&i);\r\n" +
                        "%end;\r\nrun;\r\n" +
                        "%do i=1 %to &VNUM;\r\n" +
                        "data VAL;\r\n" +
                        "set VAL&i;\r\n" +
                        "if &&V&i='' then delete;\r\n" +
                        "run;\r\n" +
                        "proc transpose data=VAL out=TRAN&i(rename=(_name_=varname)) prefix=_VALUE;\r\n" +
                        "var &&V&i;\r\n" +
                        "run;\r\n%end;\r\n" +
                        "data TRAN_ALL;\r\nlength varname $32;\r\n" +
                        "set\r\n" +
                        "%do i=1 %to &VNUM;\r\n" +
                        "%str( TRAN&i(in=in&i) )\r\n" +
                        "%end;\r\n" +
                        ";\r\n" +
                        "%do i=1 %to &VNUM;\r\n" +
                        "if in&i then no=&i;\r\n" +
                        "%end;\r\n" +
                        "run;\r\n" +
                        "data items2;\r\nset items;\r\n" +
                        "if type='C' then do;n+1;no=n;end;\r\ndrop n;\r\nrun;\r\n" +
                        "proc sort data=items2;\r\n" +
                        "by no varname;\r\nrun;\r\n" +
                        "proc sort data=TRAN_ALL;\r\n" +
                        "by no varname;\r\nrun;\r\n" +
                        "data items3;\r\n" +
                        "merge items2(in=in1) TRAN_ALL;\r\n" +
                        "by no varname;\r\nif in1;\r\nrun;\r\n" +
                        "data _null_;\r\nset items3(in=in1) outparm(in=in2) end=eee;\r\n" +
                        "file " + "'" + rootfolder + @"\scorecode\" + outcode.Text + @"\" + outcode.Text + "'" + ";\r\n" +
                    "if _n_=1 then do;\r\n" +
                    "put '/* REGRESSION MODEL SCORING CODE by Sample Analytics Co. */';\r\n" +
                    "put '/* MODEL DATA SET NAME: " + data.Text + " */';\r\n" +
                    "put '/* DEPENDENT VARIABLE: " + y.Text + " */';\r\n" +
                    "put \"/* DATE: &sysdate. */\";\r\n" +
                    "put '%let stat_pred=stat_pred;';\r\n" +
                    "end;\r\n" +
                    "if in1 then do;\r\n" +
                    "if type=\"C\" then do;\r\n" +
                    "array _VALUE {*} _VALUE:;\r\n" +
                    "do i=1 to dim(_VALUE);\r\n" +
                    "_value_=trim(_VALUE{i});\r\n" +
                    "if i=1 then do;\r\n" +
                    "put 'if ' varname 'not in (';\r\nend;\r\nif _value_ ne '' then"
                    + " do;\r\nput ' \"' _value_ +(-1) '\"';\r\nend;\r\n"
                    + "if i=dim(_VALUE) or _value_='' then do;\r\nput '  ) then &stat_pred = .; else';\r\nleave;\r\nend;\r\nend;\r\nend;\r\n"
                    +"else if type='N' then put 'if ' varname '= . then &stat_pred = .; else';\r\nend;\r\n" +
                    "else if in2 then do;\r\n" +
                    "if estimate in (. 0) then do;\r\n" +
                    "if eee then put ' ;';\r\n" +
                    "delete;\r\n" +
                    "end;\r\n" +
                    "else do;\r\n" +
                    "_nnn+1;\r\n" +
                    "if _nnn=1 then do;\r\n" +
                    "put '&stat_pred = ' @;\r\n" +
                    "if upcase(label)='INTERCEPT' then put estimate;\r\n" +
                    "else if scan(label,2,' ') ne '' then do;\r\n" +
                    "varname=trim(scan(label,1,' '));\r\n" +
                    "value=trim(scan(label,2,' '));\r\n" +
                    "put estimate '* (' varname '= \"' value +(-1) '\")';\r\n" +
                    "end;\r\n" +
                    "else do;\r\n" +
                    "varname=trim(label);\r\n" +
                    "put estimate '* ' varname;\r\n" +
                    "end;\r\n" +
                    "end;\r\nelse do;\r\n" +
                    "if estimate>0 then put ' + ' @;\r\n" +
                    "else if estimate <0 then put ' - ' @;\r\n" +
                    "estimate2=abs(estimate);\r\n" +
                    "if upcase(label)='INTERCEPT' then put estimate2;\r\n" +
                    "else if scan(label,2,' ') ne '' then do;\r\n" +
                    "varname=trim(scan(label,1,' '));\r\n" +
                    "value=trim(scan(label,2,' '));\r\n" +
                    "put estimate2 '* (' varname '= \"' value +(-1) '\")';\r\n" +
                    "end;\r\n" +
                    "else do;\r\n" +
                    "varname=trim(label);\r\n" +
                    "put estimate2 '* ' varname;\r\nend;\r\nend;\r\n" +
                    "if eee then put ' ;';\r\nend;\r\nend;\r\nrun;\r\n" +
                    "%end;\r\n" +
                    "%else %do;\r\n" +
                    "data _null_;\r\n" +
                    "set items(in=in1) outparm2(in=in2) end=eee;\r\n" +
                    "file " + "'" + rootfolder + @"\scorecode\" + outcode.Text + @"\" + outcode.Text + "'" + ";\r\n" +
                    "if _n_=1 then do;\r\n" +
                    "put '/* REGRESSION MODEL SCORING CODE by Sample Analytics Co. */';\r\n" +
                    "put '/* MODEL DATA SET NAME: " + data.Text + " */';\r\n" +
                    "put '/* DEPENDENT VARIABLE: " + y.Text + " */';\r\n" +
                    "put \"/* DATE: &sysdate. */\";\r\n" +
                    "put '%let stat_pred=stat_pred;';\r\n" +
                    "end;\r\n" +
                    "if in1 then put 'if ' varname '= . then &stat_pred = .; else';\r\n" +
                    "else if in2 then do;\r\n" +
                    "if estimate in (. 0) then do;\r\n" +
                    "if eee then put ' ;';\r\n" +
                    "delete;\r\n" +
                    "end;\r\n" +
                    "else do;\r\n" +
                    "_nnn+1;\r\n" +
                    "if _nnn=1 then do;\r\n" +
                    "put '&stat_pred = ' @;\r\n" +
                    "if upcase(variable)='INTERCEPT' then put estimate;\r\n" +
                    "else do;\r\n" +
                    "varname=trim(variable);\r\n" +
                    "put estimate '* ' varname;\r\n" +
                    "end;\r\nend;\r\n" +
                    "else do;\r\n" +
                    "if estimate>0 then put ' + ' @;\r\n" +
                    "else if estimate <0 then put ' - ' @;\r\n" +
                    "estimate2=abs(estimate);\r\n" +
                    "if upcase(variable)='INTERCEPT' then put estimate2;\r\n" +
                    "else do;\r\n" +
                    "varname=trim(variable);\r\n" +
                    "put estimate2 '* ' varname;\r\n" +
                    "end;\r\nend;\r\n" +
                    "if eee then put ' ;';\r\nend;\r\nend;\r\nrun;\r\n" +
                    "%end;\r\n" +
                    "%mend regchk;%regchk;\r\n";
                }
            }
            else
            {
                // freqchk builds TRAN_ALL as an empty shell when VNUM is 0. levels looks for a
                // ClassVal0 column to tell class from numeric parameters. Without it, every item
                // is numeric, with a blank _VALUE1 and a blank ClassVal0, so the shared writer
                // still finds its columns. The writer uses the same guards and signed terms, but
                // builds the linear score as __Z inside "do; … end;" and writes &stat_pred =
                // exp(__Z)/(1+exp(__Z)), the logistic transform to a probability.
                part[4] = "%macro freqchk;%if &VNUM=0 %then %do;\r\n" +
                    "data TRAN_ALL;length varname $32 no 8;stop;run;\r\n" +
                    "%goto skip_freqchk;%end;\r\n" +
                    "proc freq data=data." + data.Text + ";\r\n" +
                    "%do i=1 %to &VNUM;\r\n" +
                    "table &&V&i/noprint out=VAL&i(keep=&&V&i);\r\n" +
                    "%end;\r\nrun;\r\n" +
                    "%do i=1 %to &VNUM;\r\n" +
                    "data VAL;\r\n" +
                    "set VAL&i;\r\n" +
                    "if &&V&i='' then delete;\r\n" +
                    "run;\r\n" +
                    "proc transpose data=VAL out=TRAN&i(rename=(_name_=varname)) prefix=_VALUE;\r\n" +
                    "var &&V&i;\r\n" +
                    "run;\r\n%end;\r\n" +
                    "data TRAN_ALL;\r\nlength varname $32;\r\n" +
                    "set\r\n" +
                    "%do i=1 %to &VNUM;\r\n" +
                    "%str( TRAN&i(in=in&i) )\r\n" +
                    "%end;\r\n" +
                    ";\r\n" +
                    "%do i=1 %to &VNUM;\r\n" +
                    "if in&i then no=&i;\r\n" +
                    "%end;\r\n" +
                    "run;\r\n" +
                    "%skip_freqchk:\r\n" +
                    "%mend freqchk;\r\n" +
                    "%macro levels;\r\n" +
                    "proc contents data=outparm." + ParameterEstimates.Text + " noprint out=_contents(keep=name);run;\r\n" +
                    "data _null_;set _contents end=eee;\r\nretain chk '0';if upcase(name)='CLASSVAL0' then chk='1';\r\n" +
                    "if eee then do;\r\ncall symput('_joken',chk);\r\nend;\r\nrun;\r\n" +
                    "%if &_joken = 1 %then %do;\r\n" +

                    "data items;\r\n" +
                    "set outparm." + ParameterEstimates.Text + ";\r\n" +
                    "by variable notsorted;\r\n" +
                    "if upcase(variable) ne 'INTERCEPT' and first.variable;\r\n" +
                    "varname=trim(variable);\r\n" +
                    "if ClassVal0 ne '' then type='C';else type='N';\r\n" +
                    "keep varname type;\r\n" +
                    "run;\r\n" +
                    "%let VNUM=0;\r\n" +
                    "data _null_;\r\n" +
                    "set items end=eee;\r\n" +
                    "if type='C' then do;\r\n" +
                    "length varn $8;\r\n" +
                    "no+1;varn=compress('V'||put(no,7.));\r\n" +
                    "call symput(varn,compress(varname));\r\n" +
                    "end;\r\n" +
                    "if eee then call symput('VNUM',compress(put(no,7.)));\r\n" +
                    "run;\r\n" +
                    "%freqchk\r\n" +

                    "data items2;\r\n" +
                    "set items;\r\n" +
                    "if type='C' then do;n+1;no=n;end;\r\ndrop n;\r\nrun;\r\n" +
                    "proc sort data=items2;\r\n" +
                    "by no varname;\r\nrun;\r\n" +
                    "proc sort data=TRAN_ALL;\r\n" +
                    "by no varname;\r\nrun;\r\n" +
                    "data items3;\r\n" +
                    "merge items2(in=in1) TRAN_ALL;\r\n" +
                    "by no varname;\r\nif in1;\r\nrun;\r\n" +
                    "data outparm;\r\n;" +
                    "set outparm." + ParameterEstimates.Text + ";\r\n%end;\r\n" +
                    "%else %do;\r\n" +
                    "data items3(rename=(variable=varname));\r\n" +
                    "set outparm." + ParameterEstimates.Text  + "(keep=variable where=(upcase(variable) ne 'INTERCEPT'));\r\n" +
                    "type='N';\r\n" +
                    "_VALUE1='';\r\n" +
                    "run;\r\n" +
                    "data outparm;\r\n;" +
                    "set outparm." + ParameterEstimates.Text  + ";\r\n" +
                    "ClassVal0='';\r\n" +
                    "run;\r\n%end;\r\n" +
                    "%mend levels;%levels;\r\n" +
                    "data _null_;\r\n" +
                    "set items3(in=in1) outparm(in=in2) end=eee;\r\n" +
                    "file " + "'" + rootfolder + @"\scorecode\" + outcode.Text + @"\" + outcode.Text + "'" + ";\r\n" +
                    "if _n_=1 then do;\r\n" +
                    "put '/* LOGISTIC MODEL SCORING CODE by Sample Analytics Co. */';\r\n" +
                    "put '/* MODEL DATA SET NAME: " + data.Text + " */';\r\n" +
                    "put '/* TARGET VARIABLE(TARGET): " + y.Text + "("+ target.Text.Trim() + ") */';\r\n" +
                    "put \"/* DATE: &sysdate. */\";\r\n" +
                    "put '%let stat_pred=stat_pred;';\r\n" +
                    "end;\r\n" +
                    "if in1 then do;\r\n" +
                    "if type=\"C\" then do;\r\n" +
                    "array _VALUE {*} _VALUE:;\r\n" +
                    "do i=1 to dim(_VALUE);\r\n" +
                    "_value_=trim(_VALUE{i});\r\n" +
                    "if i=1 then do;\r\n" +
                    "put 'if ' varname 'not in (';\r\nend;\r\nif _value_ ne '' then do;\r\nput ' \"' _value_ +(-1) '\"';\r\nend;\r\n" +
                    "if i=dim(_VALUE) or _value_='' then do;\r\nput '  ) then &stat_pred = .; else';\r\nleave;\r\nend;\r\nend;\r\nend;\r\n" +
                    "else if type='N' then put 'if ' varname '= . then &stat_pred = .; else';\r\nend;\r\nelse if in2 then do;\r\n" +
                    "if estimate in (. 0) then do;\r\n" +
                    "if eee then do;\r\n" +
                    "put ' ;';\r\n" +
                    "put ' &stat_pred = exp(__Z)/(1+exp(__Z));';\r\n" +
                    "put ' drop __Z;';\r\n" +
                    "put 'end;';\r\n" +
                    "end;\r\n" +
                    "delete;\r\n" +
                    "end;\r\n" +
                    "else do;\r\n" +
                    "_nnn+1;\r\n" +
                    "if _nnn=1 then do;\r\n" +
                    "put 'do;';\r\n" +
                    "put ' __Z = ' @;\r\n" +
                    "if upcase(variable)='INTERCEPT' then put estimate;\r\n" +
                    "else if classval0 ne '' then do;\r\n" +
                    "varname=trim(variable);\r\n" +
                    "value=trim(classval0);\r\n" +
                    "put estimate '* (' varname '= \"' value +(-1) '\")';\r\n" +
                    "end;\r\n" +
                    "else do;\r\n" +
                    "varname=trim(variable);\r\n" +
                    "put estimate '* ' varname;\r\n" +
                    "end;\r\n" +
                    "end;\r\n" +
                    "else do;\r\n" +
                    "if estimate>0 then put ' + ' @;\r\n" +
                    "else if estimate <0 then put ' - ' @;\r\n" +
                    "estimate2=abs(estimate);\r\n" +
                    "if upcase(variable)='INTERCEPT' then put estimate2;\r\n" +
                    "else if classval0 ne '' then do;\r\n" +
                    "varname=trim(variable);\r\n" +
                    "value=trim(classval0);\r\n" +
                    "put estimate2 '* (' varname '= \"' value +(-1) '\")';\r\n" +
                    "end;\r\n" +
                    "else do;\r\n" +
                    "varname=trim(variable);\r\n" +
                    "put estimate2 '* ' varname;\r\n" +
                    "end;\r\n" +
                    "end;\r\n" +
                    "if eee then do;\r\n" +
                    "put ' ;';\r\n" +
                    "put ' &stat_pred = exp(__Z)/(1+exp(__Z));';\r\n" +
                    "put ' drop __Z;';\r\n" +
                    "put 'end;';\r\n" +
                    "end;\r\n" +
                    "end;\r\n" +
                    "end;\r\n" +
                    "run;\r\n";

            }
            
                // Joins the segments in order into code. A segment left null still passes the !=
                // "" test, and appending null adds no text.
                for (int i = 0; i <= 4; i++)
                {
                    if (part[i] != "")
                    {
                        this.code.Text += part[i];
                    }
                    // The displayed copy always takes segment 0 and the non-empty segments 2 to 4,
                    // so the output-library lines of segment 1 are never shown.
                    if (i == 0 || (part[i] != "" && i >= 2))
                    {
                        disp_code.Text += part[i];
                    }
                }
                    // textBox2 receives the same displayed text.
                    textBox2.Text = disp_code.Text;
           

        }
        /// <summary>
        /// Sets the form's visible state from the current field values. It has no return value and
        /// changes only colours, visibility and the testdata text.
        /// </summary>
        internal void hissu_chk()
        {
            string rootfolder = Properties.Settings.Default.rootfolder;
            // Submit appears for either of two complete input sets. The regression set needs ytype
            // N and no target. The logistic set needs a target and maxiter but any ytype. Both
            // need data, y, some predictors, ParameterEstimates and outcode; for example, ytype C
            // with an empty target matches neither.
            if ((data.Text != "" && y.Text != "" && ytype.Text == "N" && target.Text == "" && (classx.Text != "" || numx.Text != "") && ParameterEstimates.Text != "" && outcode.Text != "")
                || (data.Text != "" && y.Text != "" && target.Text != "" && (classx.Text != "" || numx.Text != "") && ParameterEstimates.Text != "" && outcode.Text != "" && maxiter.Text != ""))
            {
                submit.Visible = true;
            }
            else
            {
                submit.Visible = false;
            }
            data_btn.Visible = true;
            data.Visible = true;
            // With no data set chosen, every dependent control is hidden and any test data name is
            // cleared, so each step appears only once the one before it is filled.
            if (data.Text == "")
            {
                data.BackColor = System.Drawing.Color.Yellow;
                y_btn.Visible = false;
                y.Visible = false;

                target_btn.Visible = false;
                target.Visible = false;

                classx_btn.Visible = false;
                classx.Visible = false;

                numx_btn.Visible = false;
                numx.Visible = false;

                testdata.Text = "";
                testdata.Visible = false;
                testdata_btn.Visible = false;

                sasdisp_btn.Visible = false;


            }
            else
            {
                data.BackColor = System.Drawing.Color.White;
                y_btn.Visible = true;
                y.Visible = true;
                testdata.Visible = true;
                testdata_btn.Visible = true;
                sasdisp_btn.Visible = true;
                // The second display button is shown only when a test data set is named.
                if (testdata.Text == "")
                {
                    sasdisp_btn2.Visible = false;
                }
                else
                {
                    sasdisp_btn2.Visible = true;
                }

                // target stays hidden until a response is chosen.
                if (y.Text == "")
                {
                    y.BackColor = System.Drawing.Color.Yellow;
                    target_btn.Visible = false;
                    target.Visible = false;
                }
                else
                {
                    y.BackColor = System.Drawing.Color.White;

                    target_btn.Visible = true;
                    target.Visible = true;

                    // A character response needs a target level, so an empty target is marked
                    // yellow. A numeric response can run without one as plain regression.
                    if (ytype.Text == "C" && target.Text == "")
                    {
                        target.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        target.BackColor = System.Drawing.Color.White;
                    }
                }

                classx_btn.Visible = true;
                classx.Visible = true;


                numx_btn.Visible = true;
                numx.Visible = true;

                // Either predictor list is enough; both turn yellow only when both are empty,
                // matching the predictor check at the top.
                if (classx.Text == "" && numx.Text == "")
                {
                    classx.BackColor = System.Drawing.Color.Yellow;
                    numx.BackColor = System.Drawing.Color.Yellow;

                }
                else
                {
                    classx.BackColor = System.Drawing.Color.White;
                    numx.BackColor = System.Drawing.Color.White;
                }
            }

            // Light blue means the parameter table file already exists in the folder part[1]
            // assigns to outparm, with the file extension from the datatype setting. Only then is
            // its display button shown.
            if (ParameterEstimates.Text == "")
            {
                ParameterEstimates.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn3.Visible = false;
            }
            else if (File.Exists(rootfolder + @"\statmodel\" + ParameterEstimates.Text + @"\" + ParameterEstimates.Text + Properties.Settings.Default.datatype))
            {
                ParameterEstimates.BackColor = System.Drawing.Color.LightBlue;
                sasdisp_btn3.Visible = true;
            }
            else
            {
                ParameterEstimates.BackColor = System.Drawing.Color.White;
                sasdisp_btn3.Visible = false;
            }
            // The same three-state check for the scoring file, at the exact path part[4] writes
            // to.
            if (outcode.Text == "")
            {
                outcode.BackColor = System.Drawing.Color.Yellow;
                sasdisp_btn5.Visible = false;
            }
            else if (File.Exists(rootfolder + @"\scorecode\" + outcode.Text + @"\" + outcode.Text))
            {
                outcode.BackColor = System.Drawing.Color.LightBlue;
                sasdisp_btn5.Visible = true;
            }
            else
            {
                outcode.BackColor = System.Drawing.Color.White;
                sasdisp_btn5.Visible = false;
            }


            // Runs even when no data set is chosen, so a filled target is always white whatever
            // the earlier branches set.
            if (target.Text != "")
            {
                target.BackColor = System.Drawing.Color.White;

            }
            reset_allparm_btn.Visible = true;


        }
        /// <summary>
        /// Has the same parameter list as the output and error data callbacks of
        /// System.Diagnostics.Process, so one handler can serve both.
        /// </summary>
        public delegate void MyEventHandler(object sender, System.Diagnostics.DataReceivedEventArgs e);
        public event MyEventHandler myEvent;

    }
}
