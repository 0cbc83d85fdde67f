/*
 * Carries the TreeNode being removed, which is read-only, plus a CancelEvent flag that defaults to
 * false and that a handler can set to true.
 */
using System.Windows.Forms;

namespace Infra.GarmeTor
{
	public class XSOTreeUsuwanieElementuEventArgs
	{
		private TreeNode usunietyWezel;
		private bool cancelEvent = false;

		public XSOTreeUsuwanieElementuEventArgs(TreeNode usunietyWezel)
		{
			this.usunietyWezel = usunietyWezel;
		}

		public TreeNode UsunietyWezel
		{
			get 
			{
				return usunietyWezel;
			}
		}

		public bool CancelEvent
		{
			get
			{
				return cancelEvent;
			}
			set
			{
				cancelEvent = value;
			}
		}
	}
}
