/*
 * Event handlers for a small drink-tracking app. Startup loads the drink table from drinks.csv, or
 * five built-in rows, and the settings from alc.ini; the other handlers switch forms, edit the
 * drink list and build a timetable of drinks with times and volumes. The drink table is the shared
 * source: the timetable form fills its drink and volume lists from it, and every add, edit or
 * delete of a drink empties the timetable. The add/edit panel depends on the string flag
 * var__main_add ("1" for add, "0" for edit), which the add and edit buttons set and the OK button
 * reads. Every handler returns an empty string and passes any exception to ShowError with its own
 * name instead of letting it propagate.
 */
namespace Dbasic
{
    #region Code Behind
    public partial class b4p {
		#pragma warning disable 162
		private string __main_btnbasic3_click() {
			  try {
			    __main_frmbasic.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btnbasic3_click"); return ""; }
			}
		/// <summary>
		/// Opens the drink panel in add mode; the OK handler reads the "1" flag and appends a new
		/// row instead of overwriting the selected one.
		/// </summary>
		private string __main_btnadd_click() {
			  try {
			    var__main_add = "1";
			    __main_plokno.Visible = true;
			    __main_lbadd.Text = "Přidat nápoj";
			    inputPanel.Enabled = true;
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btnadd_click"); return ""; }
			}
		/// <summary>
		/// Opens help.htm from the program folder with iexplore.exe; the two other help menu
		/// handlers do exactly the same.
		/// </summary>
		private string __main_mnhelp3_click() {
			  try {
			    this.Other.Shell("iexplore.exe", b4pdir + "/help.htm");
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_mnhelp3_click"); return ""; }
			}
		/// <summary>
		/// Runs at startup. It defines the columns of the drink, timetable and level tables, loads
		/// drinks and settings, and registers two pairs of coordinate lists in htControls. An
		/// exception at any step skips all later steps, so for example an unreadable alc.ini leaves
		/// the timetable and level tables without columns.
		/// </summary>
		private string __main_app_start() {
			  string returnValue;
			  string alcsex = "";
			  string linebuffer = "";
			  string jednotkahmotnosti = "";
			  string typpostavy = "";
			  System.Collections.ArrayList alx;
			  string htalX;
			  System.Collections.ArrayList aly;
			  string htalY;
			  System.Collections.ArrayList pozx;
			  string htpozX;
			  System.Collections.ArrayList pozy;
			  string htpozY;
			  try {
			    __main_frmbasic.show();
			    // The column order Název, %, [ml] must match the three-value rows added below and
			    // in the OK handler.
			    __main_tbldrinks.AddCol(typeof(string), "Název",92,true);
			    __main_tbldrinks.AddCol(typeof(double), "%",30,false);
			    __main_tbldrinks.AddCol(typeof(double), "[ml]",45,false);
			    if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "drinks.csv"))) {
			      __main_tbldrinks.LoadCSV( "drinks.csv", ';', false, false);
			    }
			    else {
			      // Without drinks.csv the table gets five default drinks, each given as name,
			      // percentage and millilitres.
			      __main_tbldrinks.AddRow(new object[]{"Pivo 10°","4","500"});
			      __main_tbldrinks.AddRow(new object[]{"Pivo 12°","5","500"});
			      __main_tbldrinks.AddRow(new object[]{"Víno","12","200"});
			      __main_tbldrinks.AddRow(new object[]{"Fernet","42","50"});
			      __main_tbldrinks.AddRow(new object[]{"Slivovice","53","20"});
			    }
			    if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "alc.ini"))) {
			      // Only the first line of alc.ini is used. It is read as UTF-8 through a reader
			      // kept in htStreams under "_main_c", and a null from ReadLine (an empty file)
			      // becomes the text "@eof@".
			      htStreams.Add("_main_c", new CStreamReader(System.IO.Path.Combine(b4pdir, "alc.ini"), System.Text.Encoding.UTF8));
			      linebuffer = ((System.IO.StreamReader)htStreams[("_main_c")]).ReadLine();
			      var__main_r = ((linebuffer == null)?"@eof@" : linebuffer);
			      var__main_ini = var__main_r.Split(";".ToCharArray());
			      // The ';'-separated fields fill cbgender, tbweight, cbjednotkah and cbbodytype
			      // in that order; for example, "1;70;0;2" gives indexes 1, 0 and 2 and weight
			      // text "70". An empty field counts as "0", and a value such as "2.7" is
			      // truncated to 2. A line with fewer than four fields, or "@eof@", makes the
			      // parsing or indexing throw, and ShowError takes over.
			      __main_cbgender.SelectedIndex    = (int)(( alcsex = ((string[])var__main_ini)[0]) == null ? 0d : double.Parse(alcsex == "" ? "0" : alcsex, cul));
			      __main_tbweight.Text             = (((string[])var__main_ini)[1]);
			      __main_cbjednotkah.SelectedIndex = (int)(( jednotkahmotnosti = ((string[])var__main_ini)[2]) == null ? 0d : double.Parse(jednotkahmotnosti == "" ? "0" : jednotkahmotnosti, cul));
			      __main_cbbodytype.SelectedIndex  = (int)(( typpostavy = ((string[])var__main_ini)[3]) == null ? 0d : double.Parse(typpostavy == "" ? "0" : typpostavy, cul));
			      // Closing and removing the reader frees the "_main_c" key, because a later Add
			      // with the same key would throw; a garbage collection is then forced.
			      if (htStreams.Contains("_main_c")) {
			        ((IStream)htStreams[("_main_c")]).Close();
			        htStreams.Remove("_main_c");
			        System.GC.Collect();
			      }
			    }
			    else {
			      // Defaults when alc.ini is missing: index 0, weight "85", unit index 0 and body
			      // type index 1.
			      __main_cbgender.SelectedIndex = 0;
			      __main_tbweight.Text = "85";
			      __main_cbjednotkah.SelectedIndex = 0;
			      __main_cbbodytype.SelectedIndex = 1;
			    }
			    __main_tbltimetable.AddCol(typeof(string), "Čas",50,false);
			    __main_tbltimetable.AddCol(typeof(string), "Nápoj",82,false);
			    __main_tbltimetable.AddCol(typeof(double), "[ml]",40,false);
			    // The three columns of tblhladiny hold doubles; this handler only defines them and
			    // adds no rows.
			    __main_tblhladiny.AddCol(typeof(double), "Time",50,true);
			    __main_tblhladiny.AddCol(typeof(double), "Level",50,false);
			    __main_tblhladiny.AddCol(typeof(double), "LevelR",50,false);
			    // Each list is stored in htControls under "_" plus the lowercased name returned by
			    // FixRuntimeControlName. Any old entry is removed first, because Hashtable.Add
			    // throws on an existing key.
			    alx = new System.Collections.ArrayList();
			    htalX = "_" + Other.FixRuntimeControlName("alX" , "main").ToLower(cul);
			    if (htControls.Contains(htalX)) {
			      htControls.Remove(htalX);
			    }
			    htControls.Add(htalX, alx);
			    aly = new System.Collections.ArrayList();
			    htalY = "_" + Other.FixRuntimeControlName("alY" , "main").ToLower(cul);
			    if (htControls.Contains(htalY)) {
			      htControls.Remove(htalY);
			    }
			    // The Adds below fetch the lists by the literal keys "__main_alx" and
			    // "__main_aly", so they rely on the keys built above having that form. They store
			    // the corners (0,35), (239,35), (239,180) and (0,180) as strings, pairing each x
			    // with the y added right after it.
			    htControls.Add(htalY, aly);
			    ((System.Collections.ArrayList)htControls["__main_alx"]).Add("0");
			    ((System.Collections.ArrayList)htControls["__main_aly"]).Add("35");
			    ((System.Collections.ArrayList)htControls["__main_alx"]).Add("239");
			    ((System.Collections.ArrayList)htControls["__main_aly"]).Add("35");
			    ((System.Collections.ArrayList)htControls["__main_alx"]).Add("239");
			    ((System.Collections.ArrayList)htControls["__main_aly"]).Add("180");
			    ((System.Collections.ArrayList)htControls["__main_alx"]).Add("0");
			    ((System.Collections.ArrayList)htControls["__main_aly"]).Add("180");
			    pozx = new System.Collections.ArrayList();
			    htpozX = "_" + Other.FixRuntimeControlName("pozX" , "main").ToLower(cul);
			    if (htControls.Contains(htpozX)) {
			      htControls.Remove(htpozX);
			    }
			    htControls.Add(htpozX, pozx);
			    pozy = new System.Collections.ArrayList();
			    htpozY = "_" + Other.FixRuntimeControlName("pozY" , "main").ToLower(cul);
			    if (htControls.Contains(htpozY)) {
			      htControls.Remove(htpozY);
			    }
			    // Same pattern for pozX and pozY: the corners (21,41), (220,41), (220,160) and
			    // (21,160) form a rectangle inside the previous one.
			    htControls.Add(htpozY, pozy);
			    ((System.Collections.ArrayList)htControls["__main_pozx"]).Add("21");
			    ((System.Collections.ArrayList)htControls["__main_pozy"]).Add("41");
			    ((System.Collections.ArrayList)htControls["__main_pozx"]).Add("220");
			    ((System.Collections.ArrayList)htControls["__main_pozy"]).Add("41");
			    ((System.Collections.ArrayList)htControls["__main_pozx"]).Add("220");
			    ((System.Collections.ArrayList)htControls["__main_pozy"]).Add("160");
			    ((System.Collections.ArrayList)htControls["__main_pozx"]).Add("21");
			    ((System.Collections.ArrayList)htControls["__main_pozy"]).Add("160");
			    returnValue = "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_app_start");
			    returnValue = "";
			   }
			  return returnValue;
			}
		/// <summary>
		/// Closes mainForm when it exists and otherwise calls CloseProgram; the other exit items
		/// and the drink form's close handler do the same.
		/// </summary>
		private string __main_mnexit_click() {
			  try {
			    if (mainForm != null) {
			      mainForm.Close();
			    }
			    else {
			      CloseProgram();
			    }
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_mnexit_click"); return ""; }
			}
		private string __main_btntimetable_click() {
			  try {
			    __main_frmtimetable.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btntimetable_click"); return ""; }
			}
		/// <summary>
		/// Prepares the timetable form each time it is shown. It rebuilds the FormLib helper for
		/// this form, draws separator lines, loads the button icons, and refills the drink, volume,
		/// hour and minute combos from the drink table and the clock.
		/// </summary>
		private string __main_frmtimetable_show() {
			  string returnValue;
			  string i = "";
			  double counter = 0;
			  double volumeCounter = 0;
			  double last, volumeLast;
			  try {
			    // All show handlers share the key "__main_flb", so each one replaces the helper
			    // with one bound to its own form before restyling that form's labels.
			    htControls.Remove("__main_flb");
			    __main_flb = new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main", "frmTimetable"), this);
			    htControls.Add("__main_flb", __main_flb);
			    if (CEnhancedObject.htShemotAzamim.Contains(__main_flb) == false) {
			      CEnhancedObject.htShemotAzamim.Add(__main_flb, "__main_flb");
			    }
			    __main_flb.SetFontStyle(CEnhancedObject.GetControlStringOrRef("main", "lbTimetable") , true, false, false, false);
			    __main_frmtimetable.ForeLayer = true;
			    // The lines at y 27 and 28 form a two-pixel rule across the 240-pixel width, and a
			    // third line sits at y 64. All use RGB (166, 210, 255) and are drawn on the fore
			    // layer enabled just above.
			    __main_frmtimetable.line(__main_frmtimetable.foreGraphics, 0, 27, 240, 27, System.Drawing.Color.FromArgb(166, 210, 255), false, false);
			    __main_frmtimetable.line(__main_frmtimetable.foreGraphics, 0, 28, 240, 28, System.Drawing.Color.FromArgb(166, 210, 255), false, false);
			    __main_frmtimetable.line(__main_frmtimetable.foreGraphics, 0, 64, 240, 64, System.Drawing.Color.FromArgb(166, 210, 255), false, false);
			    // Icons are taken from __main_ilicons by index. The basic, drink, timetable and
			    // report buttons use 0 to 3, the same as on frmBasic, and the add and delete
			    // buttons use 4 and 5.
			    __main_btnbasic2.MyBitmap = Other.GetBitmapFromString(__main_ilicons[0]);
			    __main_btndrink2.MyBitmap = Other.GetBitmapFromString(__main_ilicons[1]);
			    __main_btntimetable2.MyBitmap = Other.GetBitmapFromString(__main_ilicons[2]);
			    __main_btnreport2.MyBitmap = Other.GetBitmapFromString(__main_ilicons[3]);
			    __main_btnaddd.MyBitmap = Other.GetBitmapFromString(__main_ilicons[4]);
			    __main_btndeleted.MyBitmap = Other.GetBitmapFromString(__main_ilicons[5]);
			    __main_cbnapoj.Items.Clear();
			    // The volume choices start from seven fixed values in millilitres, from 20 to 500.
			    __main_objemy.Clear();
			    __main_objemy.Add("20")    ;
			    __main_objemy.Add("40")    ;
			    __main_objemy.Add("50")    ;
			    __main_objemy.Add("100")    ;
			    __main_objemy.Add("200")    ;
			    __main_objemy.Add("300")    ;
			    __main_objemy.Add("500")    ;
			    // Each drink's [ml] text is appended unless the list already holds the same
			    // string. The inner bound is read again for each drink, so two drinks with "250"
			    // add it only once, while "500" is never added because it is preset. The
			    // comparison is textual, so "500.0" would count as a new value.
			    last = (__main_tbldrinks.dataTable.DefaultView.Count - 1);
			    for (counter = 0; counter <= last; counter += 1) {
			      var__main_uniqueobjem = "1";
			      volumeLast = (__main_objemy.Count - 1);
			      for (volumeCounter = 0; volumeCounter <= volumeLast; volumeCounter += 1) {
			        if (((string)__main_tbldrinks.GetCell("[ml]", (int)counter, true) == __main_objemy[(int)volumeCounter].ToString())) {
			          var__main_uniqueobjem = "0";
			        }
			      }
			      if (LCompareEqual(var__main_uniqueobjem, "1")) {
			        __main_objemy.Add(
			        ((string)__main_tbldrinks.GetCell("[ml]", (int)counter, true)));
			      }
			    }
			    // The combined list is sorted with the comparer returned by Other.GetComparar(2)
			    // before it fills the volume combo.
			    __main_objemy.Sort(Other.GetComparar(2));
			    
			    
			    // Drink names are listed in the table's view order, so combo index and view row
			    // number match.
			    last = (__main_tbldrinks.dataTable.DefaultView.Count - 1);
			    for (counter = 0; counter <= last; counter += 1) {
			      __main_cbnapoj.Items.Add(
			    ((string)__main_tbldrinks.GetCell("Název", (int)counter, true)));
			    }
			    // Selects the hour item whose text equals the current hour; the loop reads items 0
			    // to 23 of __main_cbhh.
			    last = 23;
			    for (counter = 0; counter <= last; counter += 1) {
			      if ((__main_cbhh.Items[(int)counter]).ToString() == System.DateTime.Now.Hour.ToString(cul)) {
			        __main_cbhh.SelectedIndex = (int)counter;
			      }
			    }
			    last = 11;
			    for (counter = 0; counter <= last; counter += 1) {
			      // Minutes round down to a multiple of five: minute 37 gives floor(7.4) * 5 = 35,
			      // and the item with text "35" among the first twelve is selected.
			      i = (System.Math.Floor((System.DateTime.Now.Minute / 5d)) * 5).ToString(cul);
			      if (RCompareEqual((__main_cbmm.Items[(int)counter]).ToString(),i)) {
			        __main_cbmm.SelectedIndex = (int)counter;
			      }
			    }
			    __main_cbobjem.Items.Clear();
			    last = (__main_objemy.Count - 1);
			    for (counter = 0; counter <= last; counter += 1) {
			      __main_cbobjem.Items.Add(
			      __main_objemy[(int)counter].ToString());
			    }
			    // When the timetable has rows, the drink of its last row is preselected; otherwise
			    // the first drink is. With an empty drink list, setting index 0 throws and goes to
			    // ShowError.
			    if ((__main_tbltimetable.dataTable.DefaultView.Count > 0)) {
			      last = (__main_cbnapoj.Items.Count - 1);
			      for (counter = 0; counter <= last; counter += 1) {
			        if (((string)__main_tbltimetable.GetCell("Nápoj", (int)((__main_tbltimetable.dataTable.DefaultView.Count - 1)), true) == (__main_cbnapoj.Items[(int)counter]).ToString())) {
			          __main_cbnapoj.SelectedIndex = (int)counter;
			        }
			      }
			    }
			    else {
			      __main_cbnapoj.SelectedIndex = 0;
			    }
			    
			    returnValue = "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_frmtimetable_show");
			    returnValue = "";
			   }
			  return returnValue;
			}
		private string __main_mnhelp_click() {
			  try {
			    this.Other.Shell("iexplore.exe", b4pdir + "/help.htm");
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_mnhelp_click"); return ""; }
			}
		private string __main_btndrink2_click() {
			  try {
			    __main_frmdrink.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btndrink2_click"); return ""; }
			}
		private string __main_btnreport2_click() {
			  try {
			    __main_frmreport.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btnreport2_click"); return ""; }
			}
		private string __main_mnabout2_click() {
			  try {
			    __main_frmabout.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_mnabout2_click"); return ""; }
			}
		/// <summary>
		/// Replaces the shared helper with one bound to frmAbout, restyles lbAbout and lbAlc, and
		/// draws the two-pixel rule at y 27 and 28.
		/// </summary>
		private string __main_frmabout_show() {
			  try {
			    htControls.Remove("__main_flb");
			    __main_flb = new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main", "frmAbout"), this);
			    htControls.Add("__main_flb", __main_flb);
			    if (CEnhancedObject.htShemotAzamim.Contains(__main_flb) == false) {
			      CEnhancedObject.htShemotAzamim.Add(__main_flb, "__main_flb");
			    }
			    __main_flb.SetFontStyle(CEnhancedObject.GetControlStringOrRef("main", "lbAbout") , true, false, false, false);
			    __main_flb.SetFontStyle(CEnhancedObject.GetControlStringOrRef("main", "lbAlc") , true, false, false, false);
			    __main_frmabout.ForeLayer = true;
			    __main_frmabout.line(__main_frmabout.foreGraphics, 0, 28, 240, 28, System.Drawing.Color.FromArgb(166, 210, 255), false, false);
			    __main_frmabout.line(__main_frmabout.foreGraphics, 0, 27, 240, 27, System.Drawing.Color.FromArgb(166, 210, 255), false, false);
			    
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_frmabout_show"); return ""; }
			}
		private string __main_btndrink_click() {
			  try {
			    __main_frmdrink.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btndrink_click"); return ""; }
			}
		/// <summary>
		/// Commits the add/edit panel after validation.
		/// </summary>
		private string __main_btnok_click() {
			  string alcname = "";
			  double counter;
			  double last;
			  string returnValue;
			  try {
			    // Replaces a decimal comma in the percentage so that "4,5" is stored as "4.5".
			    __main_tbdrinkna.Text = (__main_tbdrinkna.Text.Replace(",", "."));
			    alcname = (__main_tbdrinknn.Text);
			    // The flag becomes "0" if any row has the same name; the scan does not stop early,
			    // which does not change the result.
			    var__main_uniquename = "1";
			    last = (__main_tbldrinks.dataTable.DefaultView.Count - 1);
			    for (counter = 0; counter <= last; counter += 1) {
			      if (LCompareEqual(alcname, ((string)__main_tbldrinks.GetCell("Název", (int)counter, true)))) {
			        var__main_uniquename = "0";
			      }
			    }
			    // Rejects an empty name, or a percentage or volume for which Other.IsNumber
			    // returns the string "false".
			    if ((LCompareEqual(alcname, "") || Other.IsNumber(__main_tbdrinkna.Text) == "false" || Other.IsNumber(__main_tbdrinkno.Text) == "false")) {
			      System.Windows.Forms.MessageBox.Show( "Data jsou neúplná nebo v nesprávném formátu!", "AlcControl 2.0",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation,System.Windows.Forms.MessageBoxDefaultButton.Button1);
			    }
			    else if (LCompareEqual(var__main_uniquename, "0") && (LCompareEqual(var__main_add, "1") || alcname != (string)__main_tbldrinks.GetCell("Název", __main_tbldrinks.CurrentCell.RowNumber, true))) {
			      // A duplicate name is rejected in add mode, and in edit mode only when it
			      // differs from the selected row's own name. Editing "Víno" and keeping its name
			      // passes, while renaming it to "Fernet" is rejected.
			      System.Windows.Forms.MessageBox.Show( "Zadaný název je již použit!", "AlcControl 2.0",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation,System.Windows.Forms.MessageBoxDefaultButton.Button1);
			      var__main_uniquename = "1";
			    }
			    else {
			      // In add mode the row is appended. In edit mode the three cells of the current
			      // row are overwritten, but only while that row number is still inside the view.
			      if (LCompareEqual(var__main_add, "1")) {
			        __main_tbldrinks.AddRow(new object[]{__main_tbdrinknn.Text,__main_tbdrinkna.Text,__main_tbdrinkno.Text});
			      }
			      else if (__main_tbldrinks.CurrentCell.RowNumber < __main_tbldrinks.dataTable.DefaultView.Count) {
			        __main_tbldrinks.SetCell("Název", __main_tbldrinks.CurrentCell.RowNumber, (__main_tbdrinknn.Text));
			        __main_tbldrinks.SetCell("%", __main_tbldrinks.CurrentCell.RowNumber, (__main_tbdrinkna.Text));
			        __main_tbldrinks.SetCell("[ml]", __main_tbldrinks.CurrentCell.RowNumber, (__main_tbdrinkno.Text));
			      }
			      // After a successful commit the fields are cleared, the panel is hidden,
			      // inputPanel is disabled, the flag goes back to "0" and the timetable is
			      // emptied; AcceptChanges commits the clear.
			      __main_tbdrinknn.Text = ("");
			      __main_tbdrinkna.Text = ("");
			      __main_tbdrinkno.Text = ("");
			      
			      __main_plokno.Visible = false;
			      inputPanel.Enabled = false;
			      var__main_add = "0";
			      __main_tbltimetable.dataTable.Clear();
			      __main_tbltimetable.dataTable.AcceptChanges();
			    }
			    
			    returnValue = "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btnok_click");
			    returnValue = "";
			   }
			  return returnValue;
			}
		/// <summary>
		/// Replaces the shared helper with one bound to frmBasic, restyles lbBasic and lbAdd, draws
		/// the rule at y 27 and 28 plus a line at y 145, and loads icons 0 to 3.
		/// </summary>
		private string __main_frmbasic_show() {
			  try {
			    htControls.Remove("__main_flb");
			    __main_flb = new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main", "frmBasic"), this);
			    htControls.Add("__main_flb", __main_flb);
			    if (CEnhancedObject.htShemotAzamim.Contains(__main_flb) == false) {
			      CEnhancedObject.htShemotAzamim.Add(__main_flb, "__main_flb");
			    }
			    __main_flb.SetFontStyle(CEnhancedObject.GetControlStringOrRef("main", "lbBasic") , true, false, false, false);
			    __main_flb.SetFontStyle(CEnhancedObject.GetControlStringOrRef("main", "lbAdd") , true, false, false, false);
			    __main_frmbasic.ForeLayer = true;
			    __main_frmbasic.line(__main_frmbasic.foreGraphics, 0, 28, 240, 28, System.Drawing.Color.FromArgb(166, 210, 255), false, false);
			    __main_frmbasic.line(__main_frmbasic.foreGraphics, 0, 27, 240, 27, System.Drawing.Color.FromArgb(166, 210, 255), false, false);
			    __main_frmbasic.line(__main_frmbasic.foreGraphics, 0, 145, 240, 145, System.Drawing.Color.FromArgb(166, 210, 255), false, false);
			    __main_btnbasic.MyBitmap = Other.GetBitmapFromString(__main_ilicons[0]);
			    __main_btndrink.MyBitmap = Other.GetBitmapFromString(__main_ilicons[1]);
			    __main_btntimetable.MyBitmap = Other.GetBitmapFromString(__main_ilicons[2]);
			    __main_btnreport.MyBitmap = Other.GetBitmapFromString(__main_ilicons[3]);
			    
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_frmbasic_show"); return ""; }
			}
		private string __main_btnreport_click() {
			  try {
			    __main_frmreport.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btnreport_click"); return ""; }
			}
		private string __main_mnhelp2_click() {
			  try {
			    this.Other.Shell("iexplore.exe", b4pdir + "/help.htm");
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_mnhelp2_click"); return ""; }
			}
		private string __main_mnexit3_click() {
			  try {
			    if (mainForm != null) {
			      mainForm.Close();
			    }
			    else {
			      CloseProgram();
			    }
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_mnexit3_click"); return ""; }
			}
		private string __main_btnreport1_click() {
			  try {
			    __main_frmreport.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btnreport1_click"); return ""; }
			}
		private string __main_btndrink3_click() {
			  try {
			    __main_frmdrink.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btndrink3_click"); return ""; }
			}
		/// <summary>
		/// Focusing the weight box enables inputPanel, as the add and edit buttons do.
		/// </summary>
		private string __main_tbweight_gotfocus() {
			  try {
			    inputPanel.Enabled = true;
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_tbweight_gotfocus"); return ""; }
			}
		private string __main_btnbasic1_click() {
			  try {
			    __main_frmbasic.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btnbasic1_click"); return ""; }
			}
		/// <summary>
		/// Closes only the about form.
		/// </summary>
		private string __main_mnok_click() {
			  try {
			    __main_frmabout.close();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_mnok_click"); return ""; }
			}
		/// <summary>
		/// Adds a timetable row made of the time text, the selected drink name and the selected
		/// volume.
		/// </summary>
		private string __main_btnaddd_click() {
			  string cas = "";
			  string returnValue;
			  try {
			    // For the first two minute items a "0" is inserted: hour item "9" with minute item
			    // "5" at index 1 gives "9:05", while later items are joined directly, as in
			    // "9:35". A combo with no selection has index -1, so the item lookup throws and
			    // ShowError reports it.
			    if (__main_cbmm.SelectedIndex < 2) {
			      cas = __main_cbhh.Items[(int)__main_cbhh.SelectedIndex].ToString() + ":0" + __main_cbmm.Items[(int)__main_cbmm.SelectedIndex].ToString();
			    }
			    else {
			      cas = __main_cbhh.Items[(int)__main_cbhh.SelectedIndex].ToString() + ":" + __main_cbmm.Items[(int)__main_cbmm.SelectedIndex].ToString();
			    }
			    
			    __main_tbltimetable.AddRow(new object[]{cas,__main_cbnapoj.Items[(int)__main_cbnapoj.SelectedIndex].ToString(),__main_cbobjem.Items[(int)__main_cbobjem.SelectedIndex].ToString()});
			    returnValue = "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btnaddd_click");
			    returnValue = "";
			   }
			  return returnValue;
			}
		/// <summary>
		/// Deletes the selected drink after a Yes/No question that shows its name; with an empty
		/// table a message is shown instead.
		/// </summary>
		private string __main_btndelete_click() {
			  string returnValue;
			  try {
			    if (__main_tbldrinks.dataTable.DefaultView.Count == 0) {
			      System.Windows.Forms.MessageBox.Show( "Není co smazat!", "AlcControl 2.0",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation,System.Windows.Forms.MessageBoxDefaultButton.Button1);
			    }
			    else if (System.Windows.Forms.MessageBox.Show( "Skutečně smazat nápoj: " + ((string)__main_tbldrinks.GetCell("Název", __main_tbldrinks.CurrentCell.RowNumber, true)) + "?", "AlcControl 2.0",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes) {
			      // The row is found in DefaultView by the grid's current row number.
			      // AcceptChanges makes the deletion final before the timetable is emptied.
			      __main_tbldrinks.dataTable.DefaultView[__main_tbldrinks.CurrentCell.RowNumber].Delete();
			      __main_tbldrinks.dataTable.AcceptChanges();
			      __main_tbltimetable.dataTable.Clear();
			      __main_tbltimetable.dataTable.AcceptChanges();
			    }
			    returnValue = "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btndelete_click");
			    returnValue = "";
			   }
			  return returnValue;
			}
		/// <summary>
		/// Copies the selected row into the panel and sets edit mode, so OK overwrites that row
		/// instead of adding one.
		/// </summary>
		private string __main_btnedit_click() {
			  string returnValue;
			  try {
			    inputPanel.Enabled = true;
			    __main_plokno.Visible = true;
			    __main_lbadd.Text = "Upravit nápoj";
			    __main_tbdrinknn.Text = ((string)__main_tbldrinks.GetCell("Název", __main_tbldrinks.CurrentCell.RowNumber, true));
			    __main_tbdrinkna.Text = ((string)__main_tbldrinks.GetCell("%", __main_tbldrinks.CurrentCell.RowNumber, true));
			    __main_tbdrinkno.Text = ((string)__main_tbldrinks.GetCell("[ml]", __main_tbldrinks.CurrentCell.RowNumber, true));
			    var__main_add = "0";
			    returnValue = "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_btnedit_click");
			    returnValue = "";
			   }
			  return returnValue;
			}
		private string __main_mnexit1_click() {
			  try {
			    if (mainForm != null) {
			      mainForm.Close();
			    }
			    else {
			      CloseProgram();
			    }
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_mnexit1_click"); return ""; }
			}
		/// <summary>
		/// Closing the drink form ends the whole program, in the same way as the exit menu items.
		/// </summary>
		private string __main_frmdrink_close() {
			  try {
			    if (mainForm != null) {
			      mainForm.Close();
			    }
			    else {
			      CloseProgram();
			    }
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_frmdrink_close"); return ""; }
			}
		/// <summary>
		/// Both about menu items show frmAbout.
		/// </summary>
		private string __main_mnabout_click() {
			  try {
			    __main_frmabout.show();
			    return "";
			  }
			  catch (System.Exception e) { ShowError(e, "__main_mnabout_click"); return ""; }
			}
		#pragma warning restore 162
	}
    
    #endregion
}
