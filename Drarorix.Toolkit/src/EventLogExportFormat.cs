/*
 * Names three event log export formats: native, CSV and XML.
 */
namespace Drarorix.Toolkit
{
	public enum EventLogExportFormat
	{
		Native,
		Csv,
		Xml
	}
}
