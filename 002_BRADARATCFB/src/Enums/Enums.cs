/*
 * The namespace FrmMain imports for the program's enumerations; it declares none yet.
 */
namespace BRADARA.TCFB.Enums
{
}
