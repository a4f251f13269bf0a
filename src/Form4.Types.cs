/*
 * Holds two nested helper types: a list entry that pairs display text with any value, and an
 * XML-RPC proxy interface for remote rig calls.
 */
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Windows.Forms;
using CookComputing.XmlRpc;

namespace VarAC
{
	public partial class Form4 : Form
	{
		public class ComboboxItem
		{
			public string Text
			{
				get;
				set;
			}

			public object Value
			{
				get;
				set;
			}

			/// <summary>
			/// List controls show an item's ToString, so Text is what appears.
			/// </summary>
			public override string ToString()
			{
				return Text;
			}
		}
		/// <summary>
		/// Each attribute fixes the remote method name, so renaming a C# method leaves its call
		/// unchanged.
		/// </summary>
		public interface IFlrig
		{
			[XmlRpcMethod("rig.set_ptt")]
			void SetPtt(int ptt);
			[XmlRpcMethod("rig.set_vfo")]
			void SetVFO(double freq);
			[XmlRpcMethod("rig.set_mode")]
			void SetMode(string mode);
			[XmlRpcMethod("rig.tune")]
			void SetAntennaTuner(int tune);
			[XmlRpcMethod("rig.get_vfo")]
			string GetVFO();
		}
	}
}
