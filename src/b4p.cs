/*
 * Runs a small forms program for Windows CE or the desktop that keeps a list of drinks, a
 * timetable of what was drunk and when, personal data, and a report with a maximum level and a
 * sober time. The constructor creates helper objects, finds the program directory, then calls
 * initialize to build five forms, their controls and menus, then _globals to reset the program
 * variables, then __main_app_start, and finally runs the message loop on shownForm. Every control
 * is registered in htControls under "__main_" plus its lowercased name, and events are bound to
 * handler methods by name string. Handlers return "" and send any exception to ShowError, which
 * can end the program through quitFlag and mainForm, while CloseProgram closes streams and
 * disposes controls.
 */
using Microsoft.WindowsCE.Forms;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using FormLib;
using Other;
namespace Dbasic{public partial class b4p{
/// <summary>
/// Closed by ShowError when the user declines to continue and by __main_frmreport_close; when it is
/// null, __main_frmreport_close calls CloseProgram instead.
/// </summary>
public EnhancedControls.CEnhancedForm mainForm;
/// <summary>
/// The form handed to Application.Run in the constructor; if it is still null after start-up, no
/// message loop runs and the program exits.
/// </summary>
public EnhancedControls.CEnhancedForm shownForm;
public Color transColor=Color.Violet;
public SolidBrush foreBrush=new SolidBrush(Color.Violet);
public Hashtable htSubs=new Hashtable();
/// <summary>
/// Keys are "__main_" plus the lowercased control name, added by frm, ctl and mnu. Hashtable.Add
/// throws on a duplicate key, so names must stay unique even after lowercasing. AddRuntimeEvent
/// looks controls up here, and CloseProgram disposes every value.
/// </summary>
public Hashtable htControls=new Hashtable();
public EnhancedControls.CEnhancedObject CEnhancedObject;
public System.Collections.CaseInsensitiveComparer caseNotCompare;
public System.Collections.Comparer caseCompare;
public CCompareNumbers numbersCompare;
/// <summary>
/// Set by CloseProgram and by a "No" answer in ShowError; once it is true, ShowError returns at
/// once without showing a dialog.
/// </summary>
public bool quitFlag=false;
Other.Other Other;
string[] localVars;
public string dateFormat="MM/dd/yyyy";
public string timeFormat="HH:mm";
public ASCIIEncoding ae=new ASCIIEncoding();
public string sender="";
/// <summary>
/// The constructor computes this again and strips a "file:" prefix, so the value from this
/// initializer is only provisional.
/// </summary>
public string b4pdir=System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
/// <summary>
/// Stays "true" unless the directory came from a file: URI and the platform is not WinCE.
/// </summary>
string cPPC="true";
/// <summary>
/// Open streams by key, all closed and cleared in CloseProgram. Because Add throws on a duplicate
/// key, a writer has to be removed before the same key is used again.
/// </summary>
public Hashtable htStreams=new Hashtable();
public Thread tdRunning;
public Exception lastError=null;
Random rnd=new Random();
/// <summary>
/// The soft keyboard; it is hidden after the weight passes validation and when the drink panel is
/// closed.
/// </summary>
InputPanel inputPanel=new InputPanel();
string[] var__main_args;
string var__main_scas="";
object var__main_ini;
string var__main_uniquetime="";
EnhancedControls.CEnhancedForm __main_frmabout;
EnhancedControls.CEnhancedLabel __main_label11;
EnhancedControls.CEnhancedLabel __main_label7;
EnhancedControls.CEnhancedLabel __main_label10;
EnhancedControls.CEnhancedImage __main_image1;
EnhancedControls.CEnhancedLabel __main_label9;
EnhancedControls.CEnhancedLabel __main_label8;
EnhancedControls.CEnhancedLabel __main_lbalc;
EnhancedControls.CEnhancedImageButton __main_bthyperlink;
EnhancedControls.CEnhancedLabel __main_lbabout;
EnhancedControls.CEnhancedMenu __main_mnok;
EnhancedControls.CEnhancedForm __main_frmdrink;
string var__main_r="";
string var__main_alkd="";
ArrayList __main_objemy;
string var__main_mj="";
string var__main_t="";
string var__main_objemd="";
string var__main_elimf="";
string var__main_stepx="";
string var__main_add="";
string var__main_indexd="";
string var__main_uniqueobjem="";
string var__main_m="";
EnhancedControls.CEnhancedPanel __main_plokno;
EnhancedControls.CEnhancedImageButton __main_btnclose;
EnhancedControls.CEnhancedLabel __main_lbadd;
EnhancedControls.CEnhancedImageButton __main_btnok;
EnhancedControls.CEnhancedTextBox __main_tbdrinkno;
EnhancedControls.CEnhancedLabel __main_label6;
EnhancedControls.CEnhancedTextBox __main_tbdrinkna;
EnhancedControls.CEnhancedLabel __main_label5;
EnhancedControls.CEnhancedTextBox __main_tbdrinknn;
EnhancedControls.CEnhancedLabel __main_label1;
EnhancedControls.CEnhancedImageButton __main_btnadd;
EnhancedControls.CEnhancedImageButton __main_btndelete;
EnhancedControls.CEnhancedImageButton __main_btnedit;
EnhancedControls.CEnhancedImageButton __main_btnreport1;
EnhancedControls.CEnhancedTable __main_tbldrinks;
EnhancedControls.CEnhancedImageButton __main_btntimetable1;
EnhancedControls.CEnhancedImageButton __main_btndrink1;
EnhancedControls.CEnhancedImageButton __main_btnbasic1;
EnhancedControls.CEnhancedPanel __main_plicons1;
EnhancedControls.CEnhancedLabel __main_lbdrinks;
EnhancedControls.CEnhancedMenu __main_mnnapoveda1;
EnhancedControls.CEnhancedMenu __main_mnhelp1;
EnhancedControls.CEnhancedMenu __main_mnabout1;
EnhancedControls.CEnhancedMenu __main_mnexit1;
EnhancedControls.CEnhancedForm __main_frmtimetable;
EnhancedControls.CEnhancedImageButton __main_btndeleted;
EnhancedControls.CEnhancedImageButton __main_btnaddd;
EnhancedControls.CEnhancedCombo __main_cbobjem;
EnhancedControls.CEnhancedCombo __main_cbnapoj;
EnhancedControls.CEnhancedCombo __main_cbmm;
EnhancedControls.CEnhancedCombo __main_cbhh;
EnhancedControls.CEnhancedImageButton __main_btnreport2;
EnhancedControls.CEnhancedImageButton __main_btntimetable2;
EnhancedControls.CEnhancedImageButton __main_btndrink2;
EnhancedControls.CEnhancedImageButton __main_btnbasic2;
EnhancedControls.CEnhancedTable __main_tbltimetable;
EnhancedControls.CEnhancedPanel __main_plicons2;
EnhancedControls.CEnhancedLabel __main_lbtimetable;
EnhancedControls.CEnhancedMenu __main_mnnapoveda2;
EnhancedControls.CEnhancedMenu __main_mnhelp2;
EnhancedControls.CEnhancedMenu __main_mnabout2;
EnhancedControls.CEnhancedMenu __main_mnexit2;
EnhancedControls.CEnhancedForm __main_frmbasic;
EnhancedControls.CEnhancedCombo __main_cbjednotkah;
EnhancedControls.CEnhancedCheckBox __main_cbxini;
EnhancedControls.CEnhancedLabel __main_lbini;
EnhancedControls.CEnhancedImageButton __main_btnreport;
EnhancedControls.CEnhancedImageButton __main_btntimetable;
EnhancedControls.CEnhancedImageButton __main_btndrink;
EnhancedControls.CEnhancedImageButton __main_btnbasic;
/// <summary>
/// Icon file names; __main_frmdrink_show reads them by position 0 to 8, so the order set in
/// initialize decides which button gets which image.
/// </summary>
ArrayList __main_ilicons;
EnhancedControls.CEnhancedPanel __main_plicons;
EnhancedControls.CEnhancedCombo __main_cbbodytype;
EnhancedControls.CEnhancedLabel __main_label4;
EnhancedControls.CEnhancedTextBox __main_tbweight;
EnhancedControls.CEnhancedLabel __main_label3;
EnhancedControls.CEnhancedCombo __main_cbgender;
EnhancedControls.CEnhancedLabel __main_label2;
EnhancedControls.CEnhancedLabel __main_lbbasic;
EnhancedControls.CEnhancedMenu __main_mnnapoveda;
EnhancedControls.CEnhancedMenu __main_mnhelp;
EnhancedControls.CEnhancedMenu __main_mnabout;
EnhancedControls.CEnhancedMenu __main_mnexit;
EnhancedControls.CEnhancedForm __main_frmreport;
EnhancedControls.CEnhancedLabel __main_lbztime;
EnhancedControls.CEnhancedLabel __main_lbmaxh;
EnhancedControls.CEnhancedLabel __main_label13;
EnhancedControls.CEnhancedLabel __main_label12;
EnhancedControls.CEnhancedTable __main_tblhladiny;
EnhancedControls.CEnhancedImageButton __main_btnreport3;
EnhancedControls.CEnhancedImageButton __main_btntimetable3;
EnhancedControls.CEnhancedImageButton __main_btndrink3;
EnhancedControls.CEnhancedImageButton __main_btnbasic3;
EnhancedControls.CEnhancedPanel __main_plicons3;
EnhancedControls.CEnhancedLabel __main_lbreport;
EnhancedControls.CEnhancedMenu __main_mnnapoveda3;
EnhancedControls.CEnhancedMenu __main_mnhelp3;
EnhancedControls.CEnhancedMenu __main_mnabout3;
EnhancedControls.CEnhancedMenu __main_mnexit3;
string var__main_casd="";
/// <summary>
/// Replaced with a new instance each time frmDrink is shown.
/// </summary>
FormLib.FormLib __main_flb;
string var__main_xdist="";
object var__main_cas;
string var__main_procenta="";
string var__main_rt="";
/// <summary>
/// Invariant culture, used to format numbers and to lowercase control keys, so keys do not depend
/// on the device locale.
/// </summary>
public static System.Globalization.CultureInfo cul;
string var__main_ztime="";
string var__main_stepy="";
string var__main_uniquename="";
/// <summary>
/// The constructor does all the work, including the message loop, so Main returns only after the
/// program ends.
/// </summary>
static void Main(string[] args) {new b4p(args);}
/// <summary>
/// Uses the control's own AddRunTimeEvent when it implements IEnhancedControl; any other object,
/// including null for a name that was never registered, goes to CEnhancedObject together with its
/// key. subName must match a handler method name exactly, because binding is done by string.
/// </summary>
private void AddRuntimeEvent(string name,string eventName,string subName){
if(htControls[name] is EnhancedControls.IEnhancedControl){((EnhancedControls.IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName,subName);}
else{CEnhancedObject.AddRunTimeEvent(htControls[name],name,eventName,subName);}}
/// <summary>
/// Treats "" and "0" as equal in either order; otherwise this is plain ordinal string equality. For
/// example, ("", "0") is true, ("0", "0") is true and ("", "00") is false.
/// </summary>
public bool CompareEqual(string lSide,string rSide){
if((lSide=="" && rSide=="0") || (lSide=="0" && rSide=="")){return true;}
else{return (lSide==rSide);}}
/// <summary>
/// One-sided version: only an empty left side matches "0" on the right, so ("", "0") is true but
/// ("0", "") is false.
/// </summary>
public bool LCompareEqual(string lSide,string rSide){
if(lSide=="" && rSide=="0"){return true;}
else{return (lSide==rSide);}}
/// <summary>
/// Mirror of LCompareEqual: ("0", "") is true and ("", "0") is false.
/// </summary>
public bool RCompareEqual(string lSide,string rSide){
if(lSide=="0" && rSide==""){return true;}
else{return (lSide==rSide);}}
/// <summary>
/// Returns true when the program is ending, because it was already quitting or the user chose No,
/// and false when the user chose to continue.
/// </summary>
public bool ShowError(Exception ex,string subName){
Cursor.Current=Cursors.Default;
// Skipping the dialog while quitting stops a chain of error boxes while forms are being torn down.
if(quitFlag){return true;}
ArrayList paused=new ArrayList();
// Enabled timers are stopped while the modal box is open so their handlers cannot fire and raise
// more errors; only the timers stopped here are restarted afterwards.
foreach(DictionaryEntry de in htControls){
object o=de.Value;
if(o is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)o).Enabled){((System.Windows.Forms.Timer)o).Enabled=false;paused.Add(o);}}
if(MessageBox.Show("An error occurred on sub "+subName+".\r\n\r\n"+ex.Message+"\r\nContinue?","Basic4ppc",MessageBoxButtons.YesNo,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1)==DialogResult.No){
quitFlag=true;
// Closing the main form ends Application.Run; if there is no main form, only the flag is set.
if(mainForm!=null){mainForm.Close();}
return true;
}else{
foreach(System.Windows.Forms.Timer t in paused){t.Enabled=true;}
return false;
}}
/// <summary>
/// Sets quitFlag first so any error raised during teardown returns quietly from ShowError. It then
/// closes and clears the streams, closes each form except mainForm, stops timers, and disposes
/// every IDisposable value, ignoring dispose exceptions.
/// </summary>
public void CloseProgram(){
quitFlag=true;
shownForm=null;
// A table kept by the helper object, cleared only when it exists.
if(CEnhancedObject.htShemotAzamim!=null){CEnhancedObject.htShemotAzamim.Clear();}
foreach(DictionaryEntry stream in htStreams){((IStream)stream.Value).Close();}
htStreams.Clear();
object o;
foreach(DictionaryEntry de in htControls){
o=de.Value;
if(o is EnhancedControls.CEnhancedForm && o !=mainForm){((EnhancedControls.CEnhancedForm)o).Close();}
else if(o is System.Windows.Forms.Timer){((System.Windows.Forms.Timer)o).Enabled=false;}
try{if(o!=null && o is IDisposable){((IDisposable)o).Dispose();}}catch{}}
htControls.Clear();
GC.Collect();
Cursor.Current=Cursors.Default;}
/// <summary>
/// Any exception thrown during these start-up steps ends in a single message box, after which the
/// constructor returns and Main exits.
/// </summary>
public b4p(string[] args){
try{
CEnhancedObject=new EnhancedControls.CEnhancedObject(this);
Other=new Other.Other(this);
// Records the thread that runs the forms.
tdRunning=Thread.CurrentThread;
// If the directory starts with "file:\", six characters are removed, so "file:\C:\apps" becomes
// "C:\apps"; a bare "file:" prefix loses five. A plain device path is left as it is.
b4pdir=System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);cPPC="true";if(b4pdir.StartsWith("file:")){b4pdir=b4pdir.Remove(0,b4pdir.StartsWith("file:\\")?6:5);if(System.Environment.OSVersion.Platform!=System.PlatformID.WinCE){cPPC="false";}}
var__main_args=args;
// initialize has to run first because _globals, __main_app_start and every handler use the control
// fields it assigns.
initialize();
_globals();
__main_app_start();
// Blocks until shownForm closes.
if(shownForm!=null){Application.Run(shownForm);}}
catch(Exception ex){
MessageBox.Show("Error loading program.\n"+ex.Message,"Basic4ppc",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
}}
/// <summary>
/// Resets the program variables, each held as invariant text such as "0" or "0.12". var__main_t
/// copies var__main_scas after that has been set to "0", so t starts as "0" and this order must be
/// kept.
/// </summary>
string _globals(){
var__main_add="0";
var__main_uniquename="1";
var__main_r="0";
var__main_m="0";
var__main_mj="0";
var__main_scas="0";
var__main_rt="0";
var__main_procenta="0";
var__main_objemd="0";
var__main_t=var__main_scas;
var__main_indexd="0";
var__main_uniquetime="0";
var__main_casd="0";
var__main_ztime="0";
var__main_alkd="0";
var__main_elimf="0.12";
var__main_stepx="0";
var__main_stepy="0";
var__main_xdist="0";
var__main_uniqueobjem="1";
var__main_ini=new string[0];
// A two-element array whose slots start as null.
var__main_cas=new string[2];
return "";}
/// <summary>
/// Asks for confirmation. On Yes it saves the drinks table to "drinks.csv" with ';' separators, and
/// if the checkbox is ticked it overwrites alc.ini in the program directory with one line. On No it
/// sets cancelClose, which keeps the form open.
/// </summary>
string __main_frmbasic_close() {
string sC="";
try{
if(MessageBox.Show("Ukončit aplikaci AlcControl 2.0?","AlcControl 2.0",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes){
__main_tbldrinks.SaveCSV("drinks.csv",';',false);
if(__main_cbxini.Checked){
// Registering the writer in htStreams means CloseProgram can still close it if a later step
// throws.
htStreams.Add("_main_w",new CStreamWriter(System.IO.Path.Combine(b4pdir,"alc.ini"),false,System.Text.Encoding.UTF8));
// Fields are gender index;weight text;unit index;body type index, for example "0;80;0;1". An empty
// selection writes -1.
sC=__main_cbgender.SelectedIndex.ToString(cul)+";"+__main_tbweight.Text+";"+__main_cbjednotkah.SelectedIndex.ToString(cul)+";"+__main_cbbodytype.SelectedIndex.ToString(cul);
((StreamWriter)htStreams["_main_w"]).WriteLine(sC);
// Closed and removed right away so the key is free for the next save.
if(htStreams.Contains("_main_w")){((IStream)htStreams["_main_w"]).Close();htStreams.Remove("_main_w");GC.Collect();}
}
}else{__main_frmbasic.cancelClose=true;}
return "";
}catch(Exception _ex){ShowError(_ex,"__main_frmbasic_close");return "";}}
string __main_btntimetable3_click() {
try{__main_frmtimetable.show();
return "";
}catch(Exception _ex){ShowError(_ex,"__main_btntimetable3_click");return "";}}
/// <summary>
/// Turns a decimal comma into a point, so "72,5" becomes "72.5", before the numeric check. The
/// keyboard is hidden only when the value is valid, which lets the user correct a bad entry.
/// </summary>
string __main_tbweight_lostfocus() {
try{__main_tbweight.Text=__main_tbweight.Text.Replace(",",".");
if(Other.IsNumber(__main_tbweight.Text)=="false"){
MessageBox.Show("Zadaná hmotnost není číslo!","AlcControl 2.0",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
}else{inputPanel.Enabled=false;
}return "";
}catch(Exception _ex){ShowError(_ex,"__main_tbweight_lostfocus");return "";}}
/// <summary>
/// Hides the add/edit panel, clears its three text boxes and sets var__main_add back to "0", so the
/// next time the panel opens it starts fresh.
/// </summary>
string __main_btnclose_click() {
try{__main_plokno.Visible=false;
__main_tbdrinknn.Text="";
__main_tbdrinkna.Text="";
__main_tbdrinkno.Text="";
var__main_add="0";
inputPanel.Enabled=false;
return "";
}catch(Exception _ex){ShowError(_ex,"__main_btnclose_click");return "";}}
string __main_mnabout3_click() {
try{__main_frmabout.show();
return "";
}catch(Exception _ex){ShowError(_ex,"__main_mnabout3_click");return "";}}
string __main_mnabout1_click() {
try{__main_frmabout.show();
return "";
}catch(Exception _ex){ShowError(_ex,"__main_mnabout1_click");return "";}}
/// <summary>
/// Opens help.htm from the program directory in the browser.
/// </summary>
string __main_mnhelp1_click() {
try{Other.Shell("iexplore.exe",b4pdir+"/help.htm");
return "";
}catch(Exception _ex){ShowError(_ex,"__main_mnhelp1_click");return "";}}
string __main_btntimetable1_click() {
try{__main_frmtimetable.show();
return "";
}catch(Exception _ex){ShowError(_ex,"__main_btntimetable1_click");return "";}}
/// <summary>
/// Runs each time frmDrink is shown. The old FormLib key is removed first, since Add would throw on
/// a duplicate, and a new instance bound to this form is registered. The method then bolds the
/// title, draws two lines on the fore layer at y 27 and 28 across the 240-pixel width, and loads
/// the button icons.
/// </summary>
string __main_frmdrink_show() {
try{htControls.Remove("__main_flb");
__main_flb=new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("main","frmDrink"),this);
htControls.Add("__main_flb",__main_flb);
if(!CEnhancedObject.htShemotAzamim.Contains(__main_flb)){CEnhancedObject.htShemotAzamim.Add(__main_flb,"__main_flb");}
__main_flb.SetFontStyle(CEnhancedObject.GetControlStringOrRef("main","lbDrinks"),true,false,false,false);
__main_frmdrink.ForeLayer=true;
__main_frmdrink.line(__main_frmdrink.foreGraphics,0,28,240,28,Color.FromArgb(166,210,255),false,false);
__main_frmdrink.line(__main_frmdrink.foreGraphics,0,27,240,27,Color.FromArgb(166,210,255),false,false);
// Indexes 0 to 8 follow the order of __main_ilicons: basic, drink, timetable, report, add, delete,
// edit, close, ok.
__main_btnbasic1.MyBitmap=Other.GetBitmapFromString(__main_ilicons[Convert.ToInt32("0")]);
__main_btndrink1.MyBitmap=Other.GetBitmapFromString(__main_ilicons[Convert.ToInt32("1")]);
__main_btntimetable1.MyBitmap=Other.GetBitmapFromString(__main_ilicons[Convert.ToInt32("2")]);
__main_btnreport1.MyBitmap=Other.GetBitmapFromString(__main_ilicons[Convert.ToInt32("3")]);
__main_btnadd.MyBitmap=Other.GetBitmapFromString(__main_ilicons[Convert.ToInt32("4")]);
__main_btndelete.MyBitmap=Other.GetBitmapFromString(__main_ilicons[Convert.ToInt32("5")]);
__main_btnedit.MyBitmap=Other.GetBitmapFromString(__main_ilicons[Convert.ToInt32("6")]);
__main_btnclose.MyBitmap=Other.GetBitmapFromString(__main_ilicons[Convert.ToInt32("7")]);
__main_btnok.MyBitmap=Other.GetBitmapFromString(__main_ilicons[Convert.ToInt32("8")]);
return "";
}catch(Exception _ex){ShowError(_ex,"__main_frmdrink_show");return "";}}
/// <summary>
/// Closing mainForm ends the message loop; with no main form, cleanup runs directly.
/// </summary>
string __main_frmreport_close() {
try{if(mainForm!=null){
mainForm.Close();}
else{
CloseProgram();}
return "";
}catch(Exception _ex){ShowError(_ex,"__main_frmreport_close");return "";}}
/// <summary>
/// Opens the browser at the address shown on the button.
/// </summary>
string __main_bthyperlink_click() {
try{Other.Shell("iexplore.exe","http://software.example");
return "";
}catch(Exception _ex){ShowError(_ex,"__main_bthyperlink_click");return "";}}
string __main_btnbasic2_click() {
try{__main_frmbasic.show();
return "";
}catch(Exception _ex){ShowError(_ex,"__main_btnbasic2_click");return "";}}
/// <summary>
/// The culture is set first because frm, ctl and mnu use it to lowercase keys. The method then
/// builds five forms and their controls with (x, y, width, height) in a 240-pixel-wide layout, each
/// form with a row of four 60-pixel buttons at y 236, and wires the events at the end.
/// </summary>
void initialize(){
cul=System.Globalization.CultureInfo.InvariantCulture;
__main_objemy=new ArrayList();
__main_ilicons=new ArrayList(new string[]{"basic.png","drink.png","timetable.png","report.png","add.png","delete.png","edit.png","close.png","ok.png"});
__main_frmabout=frm("frmAbout");__main_frmdrink=frm("frmDrink");__main_frmtimetable=frm("frmTimetable");__main_frmbasic=frm("frmBasic");__main_frmreport=frm("frmReport");
__main_lbabout=ctl(new EnhancedControls.CEnhancedLabel(),"lbAbout",__main_frmabout,"O programu",5,4,230,20);
__main_lbalc=ctl(new EnhancedControls.CEnhancedLabel(),"lbAlc",__main_frmabout,"AlcControl 2.0",5,36,230,20);
__main_image1=ctl(new EnhancedControls.CEnhancedImage(),"image1",__main_frmabout,"",5,62,48,48);
__main_label7=ctl(new EnhancedControls.CEnhancedLabel(),"label7",__main_frmabout,"Hladina alkoholu v krvi",60,62,175,20);
__main_label8=ctl(new EnhancedControls.CEnhancedLabel(),"label8",__main_frmabout,"Verze 2.0 pro Pocket PC",60,84,175,20);
__main_label9=ctl(new EnhancedControls.CEnhancedLabel(),"label9",__main_frmabout,"Výpočet podle Widmarkova vzorce.",5,116,230,34);
__main_label10=ctl(new EnhancedControls.CEnhancedLabel(),"label10",__main_frmabout,"Výsledky jsou jen orientační. Po alkoholu neřiďte!",5,152,230,34);
__main_label11=ctl(new EnhancedControls.CEnhancedLabel(),"label11",__main_frmabout,"Více na webu:",5,192,230,20);
__main_bthyperlink=ctl(new EnhancedControls.CEnhancedImageButton(),"btHyperlink",__main_frmabout,"http://software.example",5,214,230,24);
__main_mnok=mnu("mnOk",__main_frmabout.Menu,"OK");
__main_lbdrinks=ctl(new EnhancedControls.CEnhancedLabel(),"lbDrinks",__main_frmdrink,"Nápoje",5,4,230,20);
// This panel holds the name, alcohol and volume fields and starts hidden.
__main_plokno=ctl(new EnhancedControls.CEnhancedPanel(),"plOkno",__main_frmdrink,"",10,40,220,150);__main_plokno.BorderStyle=BorderStyle.FixedSingle;__main_plokno.Visible=false;
__main_lbadd=ctl(new EnhancedControls.CEnhancedLabel(),"lbAdd",__main_plokno,"Přidat nápoj",5,4,210,20);
__main_label1=ctl(new EnhancedControls.CEnhancedLabel(),"label1",__main_plokno,"Název:",5,32,85,20);
__main_tbdrinknn=ctl(new EnhancedControls.CEnhancedTextBox(),"tbDrinkNN",__main_plokno,"",95,30,115,22);
__main_label5=ctl(new EnhancedControls.CEnhancedLabel(),"label5",__main_plokno,"Alkohol [%]:",5,60,85,20);
__main_tbdrinkna=ctl(new EnhancedControls.CEnhancedTextBox(),"tbDrinkNA",__main_plokno,"",95,58,115,22);
__main_label6=ctl(new EnhancedControls.CEnhancedLabel(),"label6",__main_plokno,"Objem [ml]:",5,88,85,20);
__main_tbdrinkno=ctl(new EnhancedControls.CEnhancedTextBox(),"tbDrinkNO",__main_plokno,"",95,86,115,22);
__main_btnok=ctl(new EnhancedControls.CEnhancedImageButton(),"btnOK",__main_plokno,"OK",20,114,85,30);
__main_btnclose=ctl(new EnhancedControls.CEnhancedImageButton(),"btnClose",__main_plokno,"Zavřít",115,114,85,30);
__main_tbldrinks=ctl(new EnhancedControls.CEnhancedTable(this),"tblDrinks",__main_frmdrink,"",0,32,240,166);
__main_btnadd=ctl(new EnhancedControls.CEnhancedImageButton(),"btnAdd",__main_frmdrink,"Přidat",0,200,80,32);
__main_btnedit=ctl(new EnhancedControls.CEnhancedImageButton(),"btnEdit",__main_frmdrink,"Upravit",80,200,80,32);
__main_btndelete=ctl(new EnhancedControls.CEnhancedImageButton(),"btnDelete",__main_frmdrink,"Smazat",160,200,80,32);
__main_plicons1=ctl(new EnhancedControls.CEnhancedPanel(),"plIcons1",__main_frmdrink,"",0,236,240,32);
__main_btnbasic1=ctl(new EnhancedControls.CEnhancedImageButton(),"btnBasic1",__main_plicons1,"Údaje",0,0,60,32);
__main_btndrink1=ctl(new EnhancedControls.CEnhancedImageButton(),"btnDrink1",__main_plicons1,"Nápoje",60,0,60,32);
__main_btntimetable1=ctl(new EnhancedControls.CEnhancedImageButton(),"btnTimetable1",__main_plicons1,"Rozpis",120,0,60,32);
__main_btnreport1=ctl(new EnhancedControls.CEnhancedImageButton(),"btnReport1",__main_plicons1,"Graf",180,0,60,32);
__main_mnexit1=mnu("mnExit1",__main_frmdrink.Menu,"Konec");__main_mnnapoveda1=mnu("mnNapoveda1",__main_frmdrink.Menu,"Nápověda");
__main_mnhelp1=mnu("mnHelp1",__main_mnnapoveda1,"Nápověda");__main_mnabout1=mnu("mnAbout1",__main_mnnapoveda1,"O programu");
__main_lbtimetable=ctl(new EnhancedControls.CEnhancedLabel(),"lbTimetable",__main_frmtimetable,"Časový rozpis",5,4,230,20);
__main_cbhh=ctl(new EnhancedControls.CEnhancedCombo(),"cbHH",__main_frmtimetable,"",1,36,38,22);
// Hours 0 to 23.
for(int i=0;i<24;i++){__main_cbhh.Items.Add(i.ToString(cul));}
__main_cbmm=ctl(new EnhancedControls.CEnhancedCombo(),"cbMM",__main_frmtimetable,"",40,36,38,22);
// Minutes in 5-minute steps, giving 12 items from 0 to 55.
for(int i=0;i<60;i+=5){__main_cbmm.Items.Add(i.ToString(cul));}
__main_cbnapoj=ctl(new EnhancedControls.CEnhancedCombo(),"cbNapoj",__main_frmtimetable,"",79,36,72,22);
__main_cbobjem=ctl(new EnhancedControls.CEnhancedCombo(),"cbObjem",__main_frmtimetable,"",152,36,46,22);
__main_btnaddd=ctl(new EnhancedControls.CEnhancedImageButton(),"btnAddD",__main_frmtimetable,"+",199,32,20,30);
__main_btndeleted=ctl(new EnhancedControls.CEnhancedImageButton(),"btnDeleteD",__main_frmtimetable,"-",219,32,20,30);
__main_tbltimetable=ctl(new EnhancedControls.CEnhancedTable(this),"tblTimetable",__main_frmtimetable,"",0,66,240,168);
__main_plicons2=ctl(new EnhancedControls.CEnhancedPanel(),"plIcons2",__main_frmtimetable,"",0,236,240,32);
__main_btnbasic2=ctl(new EnhancedControls.CEnhancedImageButton(),"btnBasic2",__main_plicons2,"Údaje",0,0,60,32);
__main_btndrink2=ctl(new EnhancedControls.CEnhancedImageButton(),"btnDrink2",__main_plicons2,"Nápoje",60,0,60,32);
__main_btntimetable2=ctl(new EnhancedControls.CEnhancedImageButton(),"btnTimetable2",__main_plicons2,"Rozpis",120,0,60,32);
__main_btnreport2=ctl(new EnhancedControls.CEnhancedImageButton(),"btnReport2",__main_plicons2,"Graf",180,0,60,32);
__main_mnexit2=mnu("mnExit2",__main_frmtimetable.Menu,"Konec");__main_mnnapoveda2=mnu("mnNapoveda2",__main_frmtimetable.Menu,"Nápověda");
__main_mnhelp2=mnu("mnHelp2",__main_mnnapoveda2,"Nápověda");__main_mnabout2=mnu("mnAbout2",__main_mnnapoveda2,"O programu");
__main_lbbasic=ctl(new EnhancedControls.CEnhancedLabel(),"lbBasic",__main_frmbasic,"Základní údaje",5,4,230,20);
__main_label2=ctl(new EnhancedControls.CEnhancedLabel(),"label2",__main_frmbasic,"Pohlaví:",5,38,90,20);
__main_cbgender=ctl(new EnhancedControls.CEnhancedCombo(),"cbGender",__main_frmbasic,"",100,36,135,22);__main_cbgender.Items.AddRange(new object[]{"Muž","Žena"});
__main_label3=ctl(new EnhancedControls.CEnhancedLabel(),"label3",__main_frmbasic,"Hmotnost:",5,68,90,20);
__main_tbweight=ctl(new EnhancedControls.CEnhancedTextBox(),"tbWeight",__main_frmbasic,"",100,66,75,22);
__main_cbjednotkah=ctl(new EnhancedControls.CEnhancedCombo(),"cbJednotkaH",__main_frmbasic,"",180,66,55,22);__main_cbjednotkah.Items.AddRange(new object[]{"kg","lb"});
__main_label4=ctl(new EnhancedControls.CEnhancedLabel(),"label4",__main_frmbasic,"Postava:",5,98,90,20);
__main_cbbodytype=ctl(new EnhancedControls.CEnhancedCombo(),"cbBodyType",__main_frmbasic,"",100,96,135,22);__main_cbbodytype.Items.AddRange(new object[]{"Štíhlá","Střední","Silná"});
__main_cbxini=ctl(new EnhancedControls.CEnhancedCheckBox(),"cbxIni",__main_frmbasic,"",5,152,20,20);
__main_lbini=ctl(new EnhancedControls.CEnhancedLabel(),"lbIni",__main_frmbasic,"Zapamatovat údaje při ukončení",28,154,207,20);
__main_plicons=ctl(new EnhancedControls.CEnhancedPanel(),"plIcons",__main_frmbasic,"",0,236,240,32);
__main_btnbasic=ctl(new EnhancedControls.CEnhancedImageButton(),"btnBasic",__main_plicons,"Údaje",0,0,60,32);
__main_btndrink=ctl(new EnhancedControls.CEnhancedImageButton(),"btnDrink",__main_plicons,"Nápoje",60,0,60,32);
__main_btntimetable=ctl(new EnhancedControls.CEnhancedImageButton(),"btnTimetable",__main_plicons,"Rozpis",120,0,60,32);
__main_btnreport=ctl(new EnhancedControls.CEnhancedImageButton(),"btnReport",__main_plicons,"Graf",180,0,60,32);
__main_mnexit=mnu("mnExit",__main_frmbasic.Menu,"Konec");__main_mnnapoveda=mnu("mnNapoveda",__main_frmbasic.Menu,"Nápověda");
__main_mnhelp=mnu("mnHelp",__main_mnnapoveda,"Nápověda");__main_mnabout=mnu("mnAbout",__main_mnnapoveda,"O programu");
__main_lbreport=ctl(new EnhancedControls.CEnhancedLabel(),"lbReport",__main_frmreport,"Graf",5,4,230,20);
// This table starts hidden.
__main_tblhladiny=ctl(new EnhancedControls.CEnhancedTable(this),"tblHladiny",__main_frmreport,"",0,35,240,145);__main_tblhladiny.Visible=false;
__main_label12=ctl(new EnhancedControls.CEnhancedLabel(),"label12",__main_frmreport,"Max. hladina [‰]:",5,188,140,20);
__main_lbmaxh=ctl(new EnhancedControls.CEnhancedLabel(),"lbMaxH",__main_frmreport,"",150,188,85,20);
__main_label13=ctl(new EnhancedControls.CEnhancedLabel(),"label13",__main_frmreport,"Střízlivý v:",5,210,140,20);
__main_lbztime=ctl(new EnhancedControls.CEnhancedLabel(),"lbZTime",__main_frmreport,"",150,210,85,20);
__main_plicons3=ctl(new EnhancedControls.CEnhancedPanel(),"plIcons3",__main_frmreport,"",0,236,240,32);
__main_btnbasic3=ctl(new EnhancedControls.CEnhancedImageButton(),"btnBasic3",__main_plicons3,"Údaje",0,0,60,32);
__main_btndrink3=ctl(new EnhancedControls.CEnhancedImageButton(),"btnDrink3",__main_plicons3,"Nápoje",60,0,60,32);
__main_btntimetable3=ctl(new EnhancedControls.CEnhancedImageButton(),"btnTimetable3",__main_plicons3,"Rozpis",120,0,60,32);
__main_btnreport3=ctl(new EnhancedControls.CEnhancedImageButton(),"btnReport3",__main_plicons3,"Graf",180,0,60,32);
__main_mnexit3=mnu("mnExit3",__main_frmreport.Menu,"Konec");__main_mnnapoveda3=mnu("mnNapoveda3",__main_frmreport.Menu,"Nápověda");
__main_mnhelp3=mnu("mnHelp3",__main_mnnapoveda3,"Nápověda");__main_mnabout3=mnu("mnAbout3",__main_mnnapoveda3,"O programu");
// Each form's Show event goes to "__main_<name>_show"; frmabout gets no Close handler.
foreach(string s in "frmabout frmbasic frmdrink frmtimetable frmreport".Split(' ')){AddRuntimeEvent("__main_"+s,"Show","__main_"+s+"_show");}
foreach(string s in "frmbasic frmdrink frmtimetable frmreport".Split(' ')){AddRuntimeEvent("__main_"+s,"Close","__main_"+s+"_close");}
// Each tab row leaves out the button for its own form (btndrink1, btntimetable2, btnbasic,
// btnreport3), so pressing the current tab does nothing. The names must be separated by single
// spaces, because an empty entry would look up the bare "__main_" key.
foreach(string s in ("bthyperlink mnok btnok btnclose btnadd btnedit btndelete btnbasic1 btntimetable1 btnreport1 mnexit1 mnhelp1 mnabout1 btnaddd btndeleted btnbasic2 btndrink2 btnreport2 mnexit2 mnhelp2 mnabout2 "
+"btndrink btntimetable btnreport mnexit mnhelp mnabout btnbasic3 btndrink3 btntimetable3 mnexit3 mnhelp3 mnabout3").Split(' ')){AddRuntimeEvent("__main_"+s,"Click","__main_"+s+"_click");}
AddRuntimeEvent("__main_tbweight","GotFocus","__main_tbweight_gotfocus");AddRuntimeEvent("__main_tbweight","LostFocus","__main_tbweight_lostfocus");
AddRuntimeEvent("__main_cbnapoj","SelectionChanged","__main_cbnapoj_selectionchanged");}
/// <summary>
/// Creates a form with the program title and registers it under its lowercased key.
/// </summary>
EnhancedControls.CEnhancedForm frm(string name){
EnhancedControls.CEnhancedForm f=new EnhancedControls.CEnhancedForm(this);f.Name=name;f.Text="AlcControl 2.0";
htControls.Add("__main_"+name.ToLower(cul),f);return f;}
/// <summary>
/// Sets name, text and bounds, adds the control to its parent, then registers it. The same instance
/// is returned with its own type so the field assignment stays typed; a duplicate name throws from
/// Hashtable.Add.
/// </summary>
T ctl<T>(T c,string name,Control parent,string text,int x,int y,int w,int h) where T:Control{
c.Name=name;c.Text=text;c.SetBounds(x,y,w,h);parent.Controls.Add(c);
htControls.Add("__main_"+name.ToLower(cul),c);return c;}
/// <summary>
/// The parent can be a form's menu or another menu item, which is how the help items are nested
/// under their menu.
/// </summary>
EnhancedControls.CEnhancedMenu mnu(string name,Menu parent,string text){
EnhancedControls.CEnhancedMenu m=new EnhancedControls.CEnhancedMenu();m.Name=name;m.Text=text;parent.MenuItems.Add(m);
htControls.Add("__main_"+name.ToLower(cul),m);return m;}
	}}
