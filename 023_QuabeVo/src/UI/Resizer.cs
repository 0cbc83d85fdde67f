/*
 * Keeps child controls anchored proportionally. Add records each control's starting bounds with
 * percentage factors. Whenever the base container resizes, each control's size and position become
 * its starting value plus that percentage of the container's growth since the Resizer was built.
 * SetResizeToMDIClient also fits a form to the MDI client area of the main form and refits it when
 * either form moves or resizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuabeVo.Flow;

namespace QuabeVo.UI
{
  public class Resizer
  {
    private ContainerControl baseControl;
    private Size baseSize;
    private List<ControlData> controls = new List<ControlData>();

    internal class ControlData
    {
      internal Control ctrl;
      internal int left;
      internal int right;
      internal int top;
      internal int bottom;

      internal int initX;
      internal int initY;
      internal int initW;
      internal int initH;

      public ControlData(Control ctrl, int left, int right, int top, int bottom)
      {
        this.ctrl = ctrl;
        this.left = left;
        this.right = right;
        this.top = top;
        this.bottom = bottom;
        initX = this.ctrl.Left;
        initY = this.ctrl.Top;
        initW = this.ctrl.Width;
        initH = this.ctrl.Height;
      }
    }

    private EventHandler resizeHandler;
    private bool disableResize;

    public Resizer(ContainerControl baseControl)
    {
      this.baseControl = baseControl;
      baseSize = this.baseControl.Size;
      this.baseControl.Resize += new EventHandler(Resizer_Resize);
    }

    public void SetResizeToMDIClient()
    {
      if (baseControl is Form)
      {
        Form f = (Form)baseControl;
        Form parent = FormStack.Stack.MainForm;
        ResizeToMDI(parent);
        resizeHandler = new EventHandler(parent_Resize);
        parent.Resize += resizeHandler;
        f.Move += resizeHandler;
        f.Resize += resizeHandler;
        f.FormClosed += new FormClosedEventHandler(Resizer_FormClosed);
      }
    }

    private bool ResizeToMDI(Form form)
    {
      // disableResize blocks re-entry, since setting baseControl.Size below raises the Resize
      // handlers that call back into this method.
      if (disableResize)
        return false;

      if (form == null)
        return false;
      // Calls raised by the form itself are redirected to its MDI parent.
      if (form == baseControl)
        form = form.MdiParent;
      Control mdiClient = null;
      for (int i = 0; i < form.Controls.Count; i++)
      {
        Control ctrl = form.Controls[i];
        if (ctrl.GetType() == typeof(MdiClient))
          mdiClient = ctrl;
      }
      if (mdiClient != null)
      {
        disableResize = true;
        baseControl.Location = new Point(0, 0);
        // Fills the client area less 4 pixels each way and pins the form to the top-left.
        baseControl.Size = new Size(mdiClient.Size.Width - 4, mdiClient.Size.Height - 4);
        baseControl.Refresh();
        disableResize = false;
        return true;
      }
      return false;
    }

    private void Resizer_FormClosed(object sender, FormClosedEventArgs e)
    {
      Form parent = FormStack.Stack.MainForm;
      // Unhooks the main form so its later resizes no longer reach this closed form.
      if (resizeHandler != null)
        parent.Resize -= resizeHandler;
    }

    private void parent_Resize(object sender, EventArgs e)
    {
      if (ResizeToMDI((Form)sender))
        baseControl.Refresh();
    }

    public void Add(Control ctrl, int left, int top, int right, int bottom)
    {
      // Add takes left, top, right, bottom but the constructor takes left, right, top, bottom,
      // hence the reordered arguments.
      controls.Add(new ControlData(ctrl, left, right, top, bottom));
    }

    private void Resizer_Resize(object sender, EventArgs e)
    {
      int xamount = baseControl.Width - baseSize.Width;
      int yamount = baseControl.Height - baseSize.Height;
      foreach (ControlData cd in controls)
      {
        if (cd.right != 0 || cd.bottom != 0)
        {
          // Example: the container grows 100 pixels wider and right is 50, so the width becomes
          // initW + 50; the cast truncates fractions, and factors of zero leave that part unset.
          Size size = new Size(cd.initW + (int)(xamount * cd.right / 100.0), 
                               cd.initH + (int)(yamount * cd.bottom / 100.0));
          cd.ctrl.Size = size;
        }
        if (cd.left != 0 || cd.top != 0)
        {
          Point point = new Point(cd.initX + (int)(xamount * cd.left / 100.0),
                                  cd.initY + (int)(yamount * cd.top / 100.0));
          cd.ctrl.Location = point;
        }
        cd.ctrl.Refresh();
      }
    }
  }
}
