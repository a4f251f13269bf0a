// Stand-in for System.Windows.Forms.DataVisualization.Charting, whose Mono build is an empty shell.
namespace System.Windows.Forms.DataVisualization.Charting
{
}
