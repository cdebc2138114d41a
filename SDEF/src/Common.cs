/*
 * Declares an output contract for writing to a text box and showing messages, plus display modes
 * whose Description attributes hold user-facing text.
 */
using System.ComponentModel;

namespace SDEF
{
	public interface IOutLog
	{
		bool SetTextBox(object textBox);
		bool AppendText(string text);
		bool AppendLine(string text);
		void ClearTextBox(object caller = null);
		/// <summary>
		/// Owner defaults to null and severity to 0, so callers may pass only text and caption.
		/// </summary>
		void Show(string text, string caption, object owner = null, int severity = 0);
		void Show(string text, object owner = null, int severity = 0);
	}
	public enum DISPLAY_MODE
	{
		[Description("Displays the network without 3D simulation (faster)")]
		Mode2D = 0,

		[Description("Displays the network in 3D wireframe without intense 3D simulation")]
		Mode25D = 1,

		[Description("Display the network in 3D wireframe and enables intense 3D simulation (slower)")]
		Mode3D = 2
	}
}
