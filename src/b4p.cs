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
public EnhancedControls.CEnhancedForm mainForm;
public EnhancedControls.CEnhancedForm shownForm;
public Color transColor=Color.Violet;
public SolidBrush foreBrush=new SolidBrush(Color.Violet);
public Hashtable htSubs=new Hashtable();
public Hashtable htControls=new Hashtable();
public EnhancedControls.CEnhancedObject CEnhancedObject;
public System.Collections.CaseInsensitiveComparer caseNotCompare;
public System.Collections.Comparer caseCompare;
public CCompareNumbers numbersCompare;
public bool quitFlag=false;
Other.Other Other;
string[] localVars;
public string dateFormat="MM/dd/yyyy";
public string timeFormat="HH:mm";
public ASCIIEncoding ae=new ASCIIEncoding();
public string sender="";
public string b4pdir=System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
string cPPC="true";
public Hashtable htStreams=new Hashtable();
public Thread tdRunning;
public Exception lastError=null;
Random rnd=new Random();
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
FormLib.FormLib __main_flb;
string var__main_xdist="";
object var__main_cas;
string var__main_procenta="";
string var__main_rt="";
public static System.Globalization.CultureInfo cul;
string var__main_ztime="";
string var__main_stepy="";
string var__main_uniquename="";
static void Main(string[] args) {new b4p(args);}
private void AddRuntimeEvent(string name,string eventName,string subName){
if(htControls[name] is EnhancedControls.IEnhancedControl){((EnhancedControls.IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName,subName);}
else{CEnhancedObject.AddRunTimeEvent(htControls[name],name,eventName,subName);}}
public bool CompareEqual(string lSide,string rSide){
if((lSide=="" && rSide=="0") || (lSide=="0" && rSide=="")){return true;}
else{return (lSide==rSide);}}
public bool LCompareEqual(string lSide,string rSide){
if(lSide=="" && rSide=="0"){return true;}
else{return (lSide==rSide);}}
public bool RCompareEqual(string lSide,string rSide){
if(lSide=="0" && rSide==""){return true;}
else{return (lSide==rSide);}}
public bool ShowError(Exception ex,string subName){
Cursor.Current=Cursors.Default;
if(quitFlag){return true;}
ArrayList paused=new ArrayList();
foreach(DictionaryEntry de in htControls){
object o=de.Value;
if(o is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)o).Enabled){((System.Windows.Forms.Timer)o).Enabled=false;paused.Add(o);}}
if(MessageBox.Show("An error occurred on sub "+subName+".\r\n\r\n"+ex.Message+"\r\nContinue?","Basic4ppc",MessageBoxButtons.YesNo,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1)==DialogResult.No){
quitFlag=true;
if(mainForm!=null){mainForm.Close();}
return true;
}else{
foreach(System.Windows.Forms.Timer t in paused){t.Enabled=true;}
return false;
}}
public void CloseProgram(){
quitFlag=true;
shownForm=null;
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
public b4p(string[] args){
try{
CEnhancedObject=new EnhancedControls.CEnhancedObject(this);
Other=new Other.Other(this);
tdRunning=Thread.CurrentThread;
b4pdir=System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);cPPC="true";if(b4pdir.StartsWith("file:\\")){b4pdir=b4pdir.Remove(0,6);if(System.Environment.OSVersion.Platform!=System.PlatformID.WinCE){cPPC="false";}}
var__main_args=args;
initialize();
_globals();
__main_app_start();
if(shownForm!=null){Application.Run(shownForm);}}
catch(Exception ex){
MessageBox.Show("Error loading program.\n"+ex.Message,"Basic4ppc",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
}}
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
var__main_cas=new string[2];
return "";}
string __main_frmbasic_close() {
string sC="";
try{
if(((int)MessageBox.Show("Ukončit aplikaci AlcControl 2.0?","AlcControl 2.0",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)).ToString(cul)=="6"){
__main_tbldrinks.SaveCSV("drinks.csv",";"[0],bool.Parse("False".ToLower(cul)));
if(__main_cbxini.Checked.ToString(cul).ToLower(cul)=="true"){
htStreams.Add("_main_w",new CStreamWriter(System.IO.Path.Combine(b4pdir,"alc.ini"),false,System.Text.Encoding.UTF8));
sC=__main_cbgender.SelectedIndex.ToString(cul)+";"+__main_tbweight.Text+";"+__main_cbjednotkah.SelectedIndex.ToString(cul)+";"+__main_cbbodytype.SelectedIndex.ToString(cul);
((StreamWriter)htStreams["_main_w"]).WriteLine(sC);
if(htStreams.Contains("_main_w")){((IStream)htStreams["_main_w"]).Close();htStreams.Remove("_main_w");GC.Collect();}
}
}else{__main_frmbasic.cancelClose=bool.Parse("True".ToLower(cul));}
return "";
}catch(Exception _ex){ShowError(_ex,"__main_frmbasic_close");return "";}}
string __main_btntimetable3_click() {
try{__main_frmtimetable.show();
return "";
}catch(Exception _ex){ShowError(_ex,"__main_btntimetable3_click");return "";}}
string __main_tbweight_lostfocus() {
try{__main_tbweight.Text=__main_tbweight.Text.Replace(",",".");
if(Other.IsNumber(__main_tbweight.Text)=="false"){
MessageBox.Show("Zadaná hmotnost není číslo!","AlcControl 2.0",MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1).ToString(cul);
}else{inputPanel.Enabled=bool.Parse("False".ToLower(cul));
}return "";
}catch(Exception _ex){ShowError(_ex,"__main_tbweight_lostfocus");return "";}}
string __main_btnclose_click() {
try{__main_plokno.Visible=bool.Parse("False".ToLower(cul));
__main_tbdrinknn.Text="";
__main_tbdrinkna.Text="";
__main_tbdrinkno.Text="";
var__main_add="0";
inputPanel.Enabled=bool.Parse("False".ToLower(cul));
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
string __main_mnhelp1_click() {
try{Other.Shell("iexplore.exe",b4pdir+"/help.htm");
return "";
}catch(Exception _ex){ShowError(_ex,"__main_mnhelp1_click");return "";}}
string __main_btntimetable1_click() {
try{__main_frmtimetable.show();
return "";
}catch(Exception _ex){ShowError(_ex,"__main_btntimetable1_click");return "";}}
string __main_frmdrink_show() {
try{htControls.Remove("__main_flb");
__main_flb=new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("main","frmDrink"),this);
htControls.Add("__main_flb",__main_flb);
if(!CEnhancedObject.htShemotAzamim.Contains(__main_flb)){CEnhancedObject.htShemotAzamim.Add(__main_flb,"__main_flb");}
__main_flb.SetFontStyle(CEnhancedObject.GetControlStringOrRef("main","lbDrinks"),bool.Parse("True".ToLower(cul)),bool.Parse("False".ToLower(cul)),bool.Parse("False".ToLower(cul)),bool.Parse("False".ToLower(cul)));
__main_frmdrink.ForeLayer=bool.Parse("True".ToLower(cul));
__main_frmdrink.line(__main_frmdrink.foreGraphics,Convert.ToInt32(0),Convert.ToInt32(28),Convert.ToInt32(240),Convert.ToInt32(28),Color.FromArgb(Convert.ToInt32(166),Convert.ToInt32(210),Convert.ToInt32(255)),bool.Parse("False".ToLower(cul)),bool.Parse("False".ToLower(cul)));
__main_frmdrink.line(__main_frmdrink.foreGraphics,Convert.ToInt32(0),Convert.ToInt32(27),Convert.ToInt32(240),Convert.ToInt32(27),Color.FromArgb(Convert.ToInt32(166),Convert.ToInt32(210),Convert.ToInt32(255)),bool.Parse("False".ToLower(cul)),bool.Parse("False".ToLower(cul)));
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
string __main_frmreport_close() {
try{if(mainForm!=null){
mainForm.Close();}
else{
CloseProgram();}
return "";
}catch(Exception _ex){ShowError(_ex,"__main_frmreport_close");return "";}}
string __main_bthyperlink_click() {
try{Other.Shell("iexplore.exe","http://software.example");
return "";
}catch(Exception _ex){ShowError(_ex,"__main_bthyperlink_click");return "";}}
string __main_btnbasic2_click() {
try{__main_frmbasic.show();
return "";
}catch(Exception _ex){ShowError(_ex,"__main_btnbasic2_click");return "";}}
	}}
