/*
 * Builds and draws a report screen: a timeline of a level computed from the timetable and drinks
 * tables and from the weight, gender, body type and unit choices on the form. It first resets the
 * form's drawing layers and button icons and empties __main_tblhladiny. Then, only when the
 * timetable has rows and the weight is positive, it fills that table with a start row, one row per
 * distinct drink time and an end row. A second pass in time order turns each row's dose (Level)
 * into a running level (LevelR) that falls by var__main_elimf per hour. The peak and end-time
 * labels come from that running level, and the axes, ticks, grid and curve are scaled to the data.
 * Numbers pass between steps as strings formatted and parsed with the culture cul.
 */
using Dbasic.EnhancedControls;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Globalization;
using Dbasic.DbasicPlugins;
using FormLib;
using Microsoft.WindowsCE.Forms;

namespace Dbasic {
public partial class b4p {
#region __main_frmreport
/// <summary>
/// Always returns an empty string. Any exception raised while computing or drawing goes to
/// ShowError with this method's name and does not propagate; one example is a "Čas" value without a
/// colon.
/// </summary>
private string __main_frmreport_show()
{
var levelIndex = "";
string startHour, drinkHour, startMinute, drinkIndex;
string rowIndex;
string drinkMinute;
string index;
// Every loop below keeps two copies of its position. A double counter drives the loop test, and a
// string mirror (index, drinkIndex, levelIndex, rowIndex) is parsed back into a row number inside
// the body. Both advance together at the end of each pass, so a change to one must be matched in
// the other.
double timetableLast, timetableCounter, drinkLast, drinkCounter, levelLast, levelCounter, rowLast, rowCounter, yTickLast, yTickCounter, gridLast, gridCounter, xTickLast, xTickCounter, segmentLast, segmentCounter;
string result;
try{
htControls.Remove("__main_flb");
__main_flb = new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("main", "frmReport"), this);
htControls.Add("__main_flb", __main_flb);
if (!CEnhancedObject.htShemotAzamim.Contains(__main_flb)){CEnhancedObject.htShemotAzamim.Add(__main_flb, "__main_flb");}
__main_flb.SetFontStyle(CEnhancedObject.GetControlStringOrRef("main", "lbReport"), true, false, false, false);
__main_flb.SetFontStyle(CEnhancedObject.GetControlStringOrRef("main", "lbMaxH"), true, false, false, false);
__main_flb.SetFontStyle(CEnhancedObject.GetControlStringOrRef("main", "lbZTime"), true, false, false, false);
// The foreground layer is switched on before anything is drawn on foreGraphics. The fixed
// separator lines span the full 240-pixel width.
__main_frmreport.ForeLayer = true;
__main_frmreport.line(__main_frmreport.foreGraphics, 0, 27, 240, 27, Color.FromArgb((int)166, (int)210, (int)255), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, 0, 28, 240, 28, Color.FromArgb((int)166, (int)210, (int)255), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, 0, 182, 240, 182, Color.FromArgb((int)166, (int)210, (int)255), false, false);
// The background polygon takes its vertices from the string lists stored under __main_alx and
// __main_aly, with the vertex count taken from the x list.
__main_frmreport.polygon(__main_frmreport.graphics, (string[])((ArrayList)htControls["__main_alx"]).ToArray(typeof(string)), (int)0, (string[])((ArrayList)htControls["__main_aly"]).ToArray(typeof(string)), (int)0, (int)(double)((ArrayList)htControls["__main_alx"]).Count, Color.FromArgb((int)- 1), true);
__main_frmreport.line(__main_frmreport.foreGraphics, 0, 35, 239, 180, transColor, true, true);
// Icons are taken by position from __main_ilicons, so entries 0 to 3 must stay in this button
// order.
__main_btnbasic3.MyBitmap = Other.GetBitmapFromString(__main_ilicons[0]);
__main_btndrink3.MyBitmap = Other.GetBitmapFromString(__main_ilicons[1]);
__main_btntimetable3.MyBitmap = Other.GetBitmapFromString(__main_ilicons[2]);
__main_btnreport3.MyBitmap = Other.GetBitmapFromString(__main_ilicons[3]);
// The level table is emptied and its changes accepted on every show, so rows never pile up across
// repeated visits to the report.
__main_tblhladiny.dataTable.Clear();
__main_tblhladiny.dataTable.AcceptChanges();
// The calculation runs only when the timetable has at least one row and the weight is positive. An
// empty weight counts as 0 and leads to the dash labels, while non-numeric text throws and ends in
// the catch.
if (__main_tbltimetable.dataTable.DefaultView.Count > (int)0 && (__main_tbweight.Text == "" ? 0d : double.Parse(__main_tbweight.Text, cul)) > 0d)
{
bool genderFound;
string genderCase;
bool bodyFound;
string bodyCase;
bool unitFound;
string unitCase;
genderFound = false;
// Each selection block acts as a switch on the combo box's SelectedIndex. That text is never
// empty, so the loop always exits after one pass. An index outside the listed cases, such as -1
// when nothing is selected, leaves the target variable at whatever value it already held.
genderCase = ((ComboBox)__main_cbgender).SelectedIndex.ToString(((CultureInfo)cul));
while(true){
if ((string)(genderCase) == (string)(0.ToString(((CultureInfo)cul))))
{
// Gender index 0 gives the factor 0.7 and index 1 gives 0.6. This factor sits in the denominator
// of the per-drink dose.
var__main_r = "0.7";
genderFound = true;
}
else if ((string)(genderCase) == (string)(1.ToString(((CultureInfo)cul))))
{
var__main_r = "0.6";
genderFound = true;
}
if (genderFound || (string)(genderCase) != (string)(""))break;
genderCase = 0.ToString(((CultureInfo)cul));
}
// The weight is kept as raw text and parsed each time the dose formula uses it.
var__main_m = ((TextBox)__main_tbweight).Text;
bodyFound = false;
// Body-type index 0 gives 1.1, index 1 gives 1 and index 2 gives 0.9. This is another denominator
// factor of the dose.
bodyCase = ((ComboBox)__main_cbbodytype).SelectedIndex.ToString(((CultureInfo)cul));
while(true){
if ((string)(bodyCase) == (string)(0.ToString(((CultureInfo)cul))))
{
var__main_rt = "1.1";
bodyFound = true;
}
else if ((string)(bodyCase) == (string)(1.ToString(((CultureInfo)cul))))
{
var__main_rt = "1";
bodyFound = true;
}
else if ((string)(bodyCase) == (string)(2.ToString(((CultureInfo)cul))))
{
var__main_rt = "0.9";
bodyFound = true;
}
if (bodyFound || (string)(bodyCase) != (string)(""))break;
bodyCase = 0.ToString(((CultureInfo)cul));
}
unitFound = false;
// Unit index 1 multiplies the weight by 0.4536 inside the dose formula, and index 0 leaves it
// unchanged.
unitCase = ((ComboBox)__main_cbjednotkah).SelectedIndex.ToString(((CultureInfo)cul));
while(true){
if ((string)(unitCase) == (string)(0.ToString(((CultureInfo)cul))))
{
var__main_mj = "1";
unitFound = true;
}
else if ((string)(unitCase) == (string)(1.ToString(((CultureInfo)cul))))
{
var__main_mj = "0.4536";
unitFound = true;
}
if (unitFound || (string)(unitCase) != (string)(""))break;
unitCase = 0.ToString(((CultureInfo)cul));
}
// The first timetable row fixes the start of the time axis. Its "Čas" text is split on ':' into
// hours and minutes and turned into decimal hours, so "20:30" gives 20 + 30/60 = 20.5. A part that
// is empty counts as 0.
var__main_cas = ((string)__main_tbltimetable.GetCell("Čas", (int)0, (bool)true)).Split(":".ToCharArray());
this.var__main_scas = ((((startHour = ((string[])(var__main_cas))[(int)(0)]) == null ? 0d : double.Parse(startHour == "" ? "0" : startHour, cul)) + ((startMinute = ((string[])(var__main_cas))[(int)1]) == null ? 0d : double.Parse(startMinute == "" ? "0" : startMinute, cul)) / 60).ToString(((CultureInfo)cul)));
// A zero-dose row at the start time anchors the table. The first timetable entry produces the same
// time text, so its dose is added onto this row instead of a new row being made.
__main_tblhladiny.AddRow((object)var__main_scas, (object)"0", (object)"0");
index = "0";
timetableLast = (__main_tbltimetable.dataTable.DefaultView.Count - 1);
timetableCounter = double.Parse(index, cul);
while((double)(timetableCounter) <= (double)(timetableLast)){
// var__main_uniquetime is reset to "1" for each timetable row. It is cleared only if the level
// loop finds an existing row with the same time.
var__main_uniquetime = "1";
var__main_cas = ((string)__main_tbltimetable.GetCell("Čas", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)true)).Split(":".ToCharArray());
this.var__main_casd = ((((drinkHour = ((string[])(var__main_cas))[(int)(0)]) == null ? 0d : double.Parse(drinkHour == "" ? "0" : drinkHour, cul)) + ((drinkMinute = ((string[])(var__main_cas))[(int)1]) == null ? 0d : double.Parse(drinkMinute == "" ? "0" : drinkMinute, cul)) / 60).ToString(((CultureInfo)cul)));
// A time earlier than the start is treated as falling after midnight and moved to the next day,
// which keeps the axis increasing. With a start of 22.0, a drink at "01:30" becomes 1.5 + 24 =
// 25.5.
if ((double)((var__main_casd == "" ? 0d : double.Parse(var__main_casd, cul))) < (double)((var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))))
{
this.var__main_casd = (((var__main_casd == "" ? 0d : double.Parse(var__main_casd, cul)) + 24).ToString(((CultureInfo)cul)));
}
// Finds the drink's percentage by comparing the timetable's "Nápoj" with each "Název" in the
// drinks table. The scan does not stop at a match, so with duplicate names the last one wins. With
// no match, var__main_procenta keeps the value from the previous timetable row.
drinkIndex = "0";
drinkLast = (__main_tbldrinks.dataTable.DefaultView.Count - 1);
drinkCounter = double.Parse(drinkIndex, cul);
while((double)(drinkCounter) <= (double)(drinkLast)){
if ((string)__main_tbltimetable.GetCell("Nápoj", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)true) == (string)__main_tbldrinks.GetCell("Název", (int)(drinkIndex == "" ? 0d : double.Parse(drinkIndex, cul)), (bool)true))
{
var__main_procenta = (string)__main_tbldrinks.GetCell("%", (int)(drinkIndex == "" ? 0d : double.Parse(drinkIndex, cul)), (bool)true);
}
drinkIndex = (drinkCounter = drinkCounter + 1).ToString(((CultureInfo)cul));
}
var__main_objemd = (string)__main_tbltimetable.GetCell("[ml]", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)true);
// The dose for this row is percentage × volume × 789.24, divided by (gender factor × body factor ×
// weight × unit factor × 100000). For example, 5 % and 500 ml with factors 0.7 and 1, weight 80
// and unit factor 1 give 2500 × 789.24 / 5 600 000 ≈ 0.352.
this.var__main_alkd = ((((var__main_procenta == "" ? 0d : double.Parse(var__main_procenta, cul)) * (var__main_objemd == "" ? 0d : double.Parse(var__main_objemd, cul)) * 789.24) / ((var__main_r == "" ? 0d : double.Parse(var__main_r, cul)) * (var__main_rt == "" ? 0d : double.Parse(var__main_rt, cul)) * (var__main_m == "" ? 0d : double.Parse(var__main_m, cul)) * (var__main_mj == "" ? 0d : double.Parse(var__main_mj, cul)) * 100000)).ToString(((CultureInfo)cul)));
// Drinks taken at the same time are summed into one row. When LCompareEqual matches this time
// against a row's Time, that row's Level grows by the new dose.
levelIndex = "0";
levelLast = (__main_tblhladiny.dataTable.DefaultView.Count - 1);
levelCounter = double.Parse(levelIndex, cul);
while((double)(levelCounter) <= (double)(levelLast)){
if (LCompareEqual(var__main_casd, (string)__main_tblhladiny.GetCell("Time", (int)(levelIndex == "" ? 0d : double.Parse(levelIndex, cul)), (bool)true)))
{
__main_tblhladiny.SetCell("Level", (int)(levelIndex == "" ? 0d : double.Parse(levelIndex, cul)), ((((double)(__main_tblhladiny.GetCell("Level", (int)(levelIndex == "" ? 0d : double.Parse(levelIndex, cul)), (bool)false))) + (var__main_alkd == "" ? 0d : double.Parse(var__main_alkd, cul))).ToString(((CultureInfo)cul))));
var__main_uniquetime = "0";
}
levelIndex = (levelCounter = levelCounter + 1).ToString(((CultureInfo)cul));
}
if (LCompareEqual(var__main_uniquetime, "1"))
{
// A new time is appended with its dose as Level, and LevelR stays "0" until the running-level pass
// fills it. Rows are appended unsorted.
__main_tblhladiny.AddRow((object)var__main_casd, (object)var__main_alkd, (object)"0");
}
index = (timetableCounter = timetableCounter + 1).ToString(((CultureInfo)cul));
}
// The running level starts equal to the dose of row 0, which is the start row and has the earliest
// Time.
__main_tblhladiny.SetCell("LevelR", (int)0, (string)__main_tblhladiny.GetCell("Level", (int)0, (bool)true));
// From here on, row numbers follow the view sorted by Time, so each row can read the one before
// it.
__main_tblhladiny.dataTable.DefaultView.Sort = "Time ASC";
rowIndex = "1";
rowLast = (__main_tblhladiny.dataTable.DefaultView.Count - 1);
rowCounter = double.Parse(rowIndex, cul);
while((double)(rowCounter) <= (double)(rowLast)){
// Each later row's running level is the previous LevelR, minus the hours elapsed times
// var__main_elimf, plus this row's own dose. With elimf 0.1, a previous LevelR of 0.35 at 20.0 and
// a dose of 0.35 at 22.0, this gives 0.35 − 2 × 0.1 + 0.35 = 0.50.
__main_tblhladiny.SetCell("LevelR", (int)(rowIndex == "" ? 0d : double.Parse(rowIndex, cul)), ((((double)(__main_tblhladiny.GetCell("LevelR", (int)((rowIndex == "" ? 0d : double.Parse(rowIndex, cul)) - 1), (bool)false))) - ((((double)(__main_tblhladiny.GetCell("Time", (int)(rowIndex == "" ? 0d : double.Parse(rowIndex, cul)), (bool)false))) - ((double)(__main_tblhladiny.GetCell("Time", (int)((rowIndex == "" ? 0d : double.Parse(rowIndex, cul)) - 1), (bool)false)))) * (var__main_elimf == "" ? 0d : double.Parse(var__main_elimf, cul))) + (double)(__main_tblhladiny.GetCell("Level", (int)(rowIndex == "" ? 0d : double.Parse(rowIndex, cul)), (bool)false))).ToString(((CultureInfo)cul))));
// If the decay would have gone below zero before the dose, the level becomes just the dose. A
// previous 0.1, three hours at 0.1 and a dose of 0.35 give 0.15, which is raised to 0.35.
if ((double)(((double)(__main_tblhladiny.GetCell("LevelR", (int)(rowIndex == "" ? 0d : double.Parse(rowIndex, cul)), (bool)false)))) < (double)(((double)(__main_tblhladiny.GetCell("Level", (int)(rowIndex == "" ? 0d : double.Parse(rowIndex, cul)), (bool)false)))))
{
__main_tblhladiny.SetCell("LevelR", (int)(rowIndex == "" ? 0d : double.Parse(rowIndex, cul)), (string)__main_tblhladiny.GetCell("Level", (int)(rowIndex == "" ? 0d : double.Parse(rowIndex, cul)), (bool)true));
}
rowIndex = (rowCounter = rowCounter + 1).ToString(((CultureInfo)cul));
}
// Sorting by LevelR descending puts the peak in row 0. It is rounded to two decimals for the
// label, and that label later sets the y scale. The view is then sorted back by Time, which every
// later step relies on.
__main_tblhladiny.dataTable.DefaultView.Sort = "LevelR DESC";
__main_lbmaxh.Text = ((Math.Round((double)((double)(((double)__main_tblhladiny.GetCell("LevelR", (int)0, (bool)false)))), 2)).ToString(((CultureInfo)cul)));
__main_tblhladiny.dataTable.DefaultView.Sort = "Time ASC";
// The end time is the last row's Time plus the hours its LevelR needs to reach zero at
// var__main_elimf per hour, for example 22.0 + 0.50 / 0.1 = 27.0. var__main_elimf is not assigned
// in this method and must already hold a positive rate here.
this.var__main_ztime = ((((double)(__main_tblhladiny.GetCell("Time", (int)(__main_tblhladiny.dataTable.DefaultView.Count - 1d), (bool)false))) + (((double)(__main_tblhladiny.GetCell("LevelR", (int)(__main_tblhladiny.dataTable.DefaultView.Count - 1d), (bool)false))) / (var__main_elimf == "" ? 0d : double.Parse(var__main_elimf, cul)))).ToString(((CultureInfo)cul)));
// A zero-level row is appended at the end time unless it equals the last Time, so the curve and
// the x scale reach the point where the level is gone. The row keeps the unwrapped value, such as
// 27.0.
if (!LCompareEqual(var__main_ztime, (string)__main_tblhladiny.GetCell("Time", (int)(__main_tblhladiny.dataTable.DefaultView.Count - 1d), (bool)true)))
{
__main_tblhladiny.AddRow((object)var__main_ztime, (object)"0", (object)"0");
}
// Only the label value is wrapped back into one day, and only once, so 27.0 becomes 3.0.
if ((double)((var__main_ztime == "" ? 0d : double.Parse(var__main_ztime, cul))) > (double)(24.0))
{
var__main_ztime = (((var__main_ztime == "" ? 0d : double.Parse(var__main_ztime, cul)) - 24).ToString(((CultureInfo)cul)));
}
// The label is the whole hours, a colon and the floored minutes. A zero is inserted when the
// minutes are 9 or fewer, so 3.25 gives "3:15" and 3.0 gives "3:00".
if ((double)(Math.Floor((double)(((var__main_ztime == "" ? 0d : double.Parse(var__main_ztime, cul)) - Math.Floor((double)(var__main_ztime == "" ? 0d : double.Parse(var__main_ztime, cul)))) * 60))) > (double)(9))
{
__main_lbztime.Text = (((double)(Math.Floor((double)(var__main_ztime == "" ? 0d : double.Parse(var__main_ztime, cul))))).ToString(((CultureInfo)cul)) + ":" + ((double)(Math.Floor((double)(((var__main_ztime == "" ? 0d : double.Parse(var__main_ztime, cul)) - Math.Floor((double)(var__main_ztime == "" ? 0d : double.Parse(var__main_ztime, cul)))) * 60)))).ToString(((CultureInfo)cul)));
}
else
{
__main_lbztime.Text = (((double)(Math.Floor((double)(var__main_ztime == "" ? 0d : double.Parse(var__main_ztime, cul))))).ToString(((CultureInfo)cul)) + ":0" + ((double)(Math.Floor((double)(((var__main_ztime == "" ? 0d : double.Parse(var__main_ztime, cul)) - Math.Floor((double)(var__main_ztime == "" ? 0d : double.Parse(var__main_ztime, cul)))) * 60)))).ToString(((CultureInfo)cul)));
}
// The cyan polygon's vertices come from the string lists stored under __main_pozx and __main_pozy,
// drawn on the background graphics.
__main_frmreport.polygon(__main_frmreport.graphics, (string[])((ArrayList)htControls["__main_pozx"]).ToArray(typeof(string)), (int)0, (string[])((ArrayList)htControls["__main_pozy"]).ToArray(typeof(string)), (int)0, (int)(double)((ArrayList)htControls["__main_pozx"]).Count, Color.FromArgb((int)0, (int)255, (int)255), true);
// The plot frame has an x axis along y = 160 from x = 20 to 220, a y axis at x = 20 up to y = 40,
// and a grey right edge. This gives a 200 by 120 pixel plot area with its origin at (20, 160).
__main_frmreport.line(__main_frmreport.foreGraphics, 20, 160, 220, 160, Color.FromArgb((int)0, (int)0, (int)0), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, 20, 40, 20, 160, Color.FromArgb((int)0, (int)0, (int)0), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, 220, 40, 220, 160, Color.FromArgb((int)192, (int)192, (int)192), false, false);
// The vertical scale shares 120 pixels among floor(peak) + 1 units. A peak of 1.73 gives 120 / 2 =
// 60 pixels per unit, and a peak of 0.5 gives 120. Reading lbMaxH ties the scale to the rounded
// peak shown on screen.
var__main_stepy = ((120d / (double)((Math.Floor((double)(double.Parse(__main_lbmaxh.Text, cul)))) + (double.Parse("1", (CultureInfo)cul)))).ToString(((CultureInfo)cul)));
index = "0";
// A 2-pixel tick and a number are drawn for each whole unit from 0 to floor(peak) + 1, so the top
// tick lands on y = 40.
yTickLast = ((Math.Floor((double)(double.Parse(__main_lbmaxh.Text, cul)))) + (double.Parse("1", (CultureInfo)cul)));
yTickCounter = double.Parse(index, cul);
while((double)(yTickCounter) <= (double)(yTickLast)){
__main_frmreport.line(__main_frmreport.foreGraphics, 18 , (int)(160 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * (index == "" ? 0d : double.Parse(index, cul))) , 20 , (int)(160 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * (index == "" ? 0d : double.Parse(index, cul))) , Color.FromArgb((int)0, (int)0, (int)0), false, false);
// Each label box is 15 pixels high and starts 5 pixels above its tick, left of the axis.
__main_frmreport.drawString(__main_frmreport.graphics, index, 7d, (int)7, (int)(155 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * (index == "" ? 0d : double.Parse(index, cul))) , (int)15, (int)(170 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * (index == "" ? 0d : double.Parse(index, cul))) , Color.FromArgb((int)- 8093052));
index = (yTickCounter = yTickCounter + 1).ToString(((CultureInfo)cul));
}
index = "0";
// Grey grid lines run at every quarter unit from 0.25 up to floor(peak) + 1, four per pass, just
// inside the frame from x = 21 to 219.
gridLast = (Math.Floor((double)(double.Parse(__main_lbmaxh.Text, cul))));
gridCounter = double.Parse(index, cul);
while((double)(gridCounter) <= (double)(gridLast)){
__main_frmreport.line(__main_frmreport.foreGraphics, 21 , (int)(160 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * ((index == "" ? 0d : double.Parse(index, cul)) + 0.25)) , 219 , (int)(160 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * ((index == "" ? 0d : double.Parse(index, cul)) + 0.25)) , Color.FromArgb((int)192, (int)192, (int)192), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, 21 , (int)(160 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * ((index == "" ? 0d : double.Parse(index, cul)) + 0.5)) , 219 , (int)(160 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * ((index == "" ? 0d : double.Parse(index, cul)) + 0.5)) , Color.FromArgb((int)192, (int)192, (int)192), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, 21 , (int)(160 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * ((index == "" ? 0d : double.Parse(index, cul)) + 0.75)) , 219 , (int)(160 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * ((index == "" ? 0d : double.Parse(index, cul)) + 0.75)) , Color.FromArgb((int)192, (int)192, (int)192), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, 21 , (int)(160 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * ((index == "" ? 0d : double.Parse(index, cul)) + 1)) , 219 , (int)(160 - (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul)) * ((index == "" ? 0d : double.Parse(index, cul)) + 1)) , Color.FromArgb((int)192, (int)192, (int)192), false, false);
index = (gridCounter = gridCounter + 1).ToString(((CultureInfo)cul));
}
// This is the origin tick on the x axis. The start time is written under it only when
// RCompareEqual finds the start equal to its own floor, that is, when it falls on a whole hour.
__main_frmreport.line(__main_frmreport.foreGraphics, 20, 160, 20, 162, Color.FromArgb((int)0, (int)0, (int)0), false, false);
if (RCompareEqual((Math.Floor((double)(var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul)))).ToString(((CultureInfo)cul)), var__main_scas))
{
__main_frmreport.drawString(__main_frmreport.graphics, (string)var__main_scas, 7d, (int)17, (int)164, (int)32, (int)175, Color.FromArgb((int)- 8093052));
}
// The horizontal scale spreads 200 pixels over the span from the first to the last Time. For
// example, 20.0 to 27.0 gives 200 / 7 ≈ 28.6 pixels per hour.
var__main_stepx = ((200d / (((double)(__main_tblhladiny.GetCell("Time", (int)(__main_tblhladiny.dataTable.DefaultView.Count - 1d), (bool)false))) - ((double)(__main_tblhladiny.GetCell("Time", (int)0, (bool)false))))).ToString(((CultureInfo)cul)));
// Hour ticks run from floor(start) + 1 up to the floor of the last Time, each at x = 20 + (hour −
// start) × stepx. With a start of 20.0 and an end of 27.0, ticks fall on 21 to 27.
index = ((Math.Floor((double)(var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul)))) + (double.Parse("1", (CultureInfo)cul))).ToString(((CultureInfo)cul));
xTickLast = (Math.Floor((double)((double)(__main_tblhladiny.GetCell("Time", (int)(__main_tblhladiny.dataTable.DefaultView.Count - 1d), (bool)false)))));
xTickCounter = double.Parse(index, cul);
while((double)(xTickCounter) <= (double)(xTickLast)){
__main_frmreport.line(__main_frmreport.foreGraphics, (int)(20 + ((index == "" ? 0d : double.Parse(index, cul)) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , 160 , (int)(20 + ((index == "" ? 0d : double.Parse(index, cul)) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , 162 , Color.FromArgb((int)0, (int)0, (int)0), false, false);
// Hours of 24 or more are labelled minus 24, so tick 25 reads 1. Labels sit in an 11-pixel band
// below the axis.
if ((double)((index == "" ? 0d : double.Parse(index, cul))) < (double)(24.0))
{
__main_frmreport.drawString(__main_frmreport.graphics, index, 7d, (int)(17 + ((index == "" ? 0d : double.Parse(index, cul)) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)164, (int)(32 + ((index == "" ? 0d : double.Parse(index, cul)) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)175, Color.FromArgb((int)- 8093052));
}
else
{
__main_frmreport.drawString(__main_frmreport.graphics, ((index == "" ? 0d : double.Parse(index, cul)) - 24).ToString(((CultureInfo)cul)), 7d, (int)(17 + ((index == "" ? 0d : double.Parse(index, cul)) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)164, (int)(32 + ((index == "" ? 0d : double.Parse(index, cul)) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)175, Color.FromArgb((int)- 8093052));
}
index = (xTickCounter = xTickCounter + 1).ToString(((CultureInfo)cul));
}
index = "0";
// The curve is drawn as one segment per pair of neighbouring rows, so the loop stops at the
// second-to-last row.
segmentLast = (__main_tblhladiny.dataTable.DefaultView.Count - 2d);
segmentCounter = double.Parse(index, cul);
while((double)(segmentCounter) <= (double)(segmentLast)){
// The test uses the level carried from row i to row i+1 before the next dose. While it stays
// positive, a sloped line joins (Time[i], LevelR[i]) to (Time[i+1], LevelR[i+1] − Level[i+1]),
// which the running-level rule makes equal to that decayed level. A vertical step at Time[i+1]
// then rises by the dose to LevelR[i+1].
if ((((double)(__main_tblhladiny.GetCell("LevelR", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)false)))) - ((((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - ((double)(__main_tblhladiny.GetCell("Time", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)false)))) * (var__main_elimf == "" ? 0d : double.Parse(var__main_elimf, cul))) > (double)(0d))
{
__main_frmreport.line(__main_frmreport.foreGraphics, (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(160 - ((double)(__main_tblhladiny.GetCell("LevelR", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)false))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(160 - (((double)(__main_tblhladiny.GetCell("LevelR", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - ((double)(__main_tblhladiny.GetCell("Level", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false)))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , Color.FromArgb((int)255, (int)0, (int)128), false, false);
// Each sloped line is drawn twice, one pixel apart vertically, to give the curve a two-pixel
// width. The vertical step is likewise doubled one pixel to the right.
__main_frmreport.line(__main_frmreport.foreGraphics, (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(159 - ((double)(__main_tblhladiny.GetCell("LevelR", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)false))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(159 - (((double)(__main_tblhladiny.GetCell("LevelR", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - ((double)(__main_tblhladiny.GetCell("Level", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false)))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , Color.FromArgb((int)255, (int)0, (int)128), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(160 - ((double)(__main_tblhladiny.GetCell("LevelR", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(160 - (((double)(__main_tblhladiny.GetCell("LevelR", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - ((double)(__main_tblhladiny.GetCell("Level", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false)))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , Color.FromArgb((int)255, (int)0, (int)128), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, (int)(21 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(160 - ((double)(__main_tblhladiny.GetCell("LevelR", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , (int)(21 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(160 - (((double)(__main_tblhladiny.GetCell("LevelR", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - ((double)(__main_tblhladiny.GetCell("Level", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false)))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , Color.FromArgb((int)255, (int)0, (int)128), false, false);
}
else
{
// When the level reaches zero before the next row, the slope goes down to the axis at Time[i+1].
// The vertical step there rises from the axis to LevelR[i+1], which matches the reset in the
// running-level pass.
__main_frmreport.line(__main_frmreport.foreGraphics, (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(160 - ((double)(__main_tblhladiny.GetCell("LevelR", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)false))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)160, Color.FromArgb((int)255, (int)0, (int)128), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(159 - ((double)(__main_tblhladiny.GetCell("LevelR", (int)(index == "" ? 0d : double.Parse(index, cul)), (bool)false))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)159, Color.FromArgb((int)255, (int)0, (int)128), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(160 - ((double)(__main_tblhladiny.GetCell("LevelR", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , (int)(20 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)160, Color.FromArgb((int)255, (int)0, (int)128), false, false);
__main_frmreport.line(__main_frmreport.foreGraphics, (int)(21 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)(160 - ((double)(__main_tblhladiny.GetCell("LevelR", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) * (var__main_stepy == "" ? 0d : double.Parse(var__main_stepy, cul))) , (int)(21 + (((double)(__main_tblhladiny.GetCell("Time", (int)((index == "" ? 0d : double.Parse(index, cul)) + 1), (bool)false))) - (var__main_scas == "" ? 0d : double.Parse(var__main_scas, cul))) * (var__main_stepx == "" ? 0d : double.Parse(var__main_stepx, cul))) , (int)160, Color.FromArgb((int)255, (int)0, (int)128), false, false);
}
index = (segmentCounter = segmentCounter + 1).ToString(((CultureInfo)cul));
}
}
else
{
// Without timetable rows or a positive weight, nothing is computed or plotted and both result
// labels show a dash.
__main_lbmaxh.Text = "-";
__main_lbztime.Text = "-";
}
result = "";
}catch (Exception ex){ShowError(ex, "__main_frmreport_show");result = "";}
return result;
}
#endregion
}
}
