// Stand-in for the namespace of Microsoft's ReportViewer control (package Microsoft.ReportViewer.WinForms),
// which no registry here serves. ConfirmClose.cs names the namespace in a using line and uses none of its
// types, so the namespace is all that stands here.
namespace Microsoft.Reporting.WinForms
{
}
