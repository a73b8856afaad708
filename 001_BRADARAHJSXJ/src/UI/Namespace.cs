// Program.cs and AnalyseControl.Designer.cs import BRADARA.UI; nothing of it is left in the program.
namespace BRADARA.UI { }
