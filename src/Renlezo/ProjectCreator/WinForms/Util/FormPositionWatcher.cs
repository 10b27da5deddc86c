/*
 * Remembers a form's size, position and maximized state and writes them into application settings
 * under a form name. The constructor hooks the form's size, location and closing events and takes
 * a first snapshot. Each move or resize refreshes the shared positionInfo and stamps the change
 * time, and a timer saves once changes have stopped for the delay; closing saves at once.
 * RestoreWindowPosition is the static counterpart that reapplies a saved entry, pulling it back
 * onto a screen if needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Renlezo.ProjectCreator.WinForms.Util
{
  internal class FormPositionWatcher : IDisposable
  {
    /// <summary>
    /// A single snapshot object reused for every save; it keeps the last normal bounds while the
    /// form is maximized.
    /// </summary>
    WindowPosition positionInfo = new WindowPosition();
    private Form form;
    private Timer timer;
    /// <summary>
    /// Null means nothing is waiting to be saved.
    /// </summary>
    private DateTime? lastPositionChangedTime;
    private TimeSpan DelayForSavingSettings = TimeSpan.FromSeconds(2);
    private IApp app;
    private string formName;

    public FormPositionWatcher(string formName, Form f, IApp app)
    {
      this.formName = formName;
      this.app = app;
      form = f;

      timer = new Timer();
      // Polls three times per delay, about every 666 ms for the 2 s delay, so a save lands roughly
      // 2 to 2.7 s after the last change.
      timer.Interval = (int)(DelayForSavingSettings.TotalMilliseconds / 3);
      timer.Tick += Timer_Tick;
      timer.Start();

      form.SizeChanged += Form_SizeChanged;
      form.LocationChanged += Form_LocationChanged;
      form.ClientSizeChanged += Form_ClientSizeChanged;
      form.FormClosing += Form_FormClosing;

      CollectWindowPositionData();
    }

    private void Form_FormClosing(object sender, FormClosingEventArgs e)
    {
      CollectWindowPositionData();
      SaveStateNow();
    }

    public void Dispose()
    {
      if (timer != null)
      {
        timer.Stop();
        timer.Dispose();
        timer = null;
      }

      form = null;
      app = null;
    }

    private void Form_SizeChanged(object sender, EventArgs e)
    {
      CollectWindowPositionDataAndMarkForSaving();
    }

    private void Form_LocationChanged(object sender, EventArgs e)
    {
      CollectWindowPositionDataAndMarkForSaving();
    }

    private void Form_ClientSizeChanged(object sender, EventArgs e)
    {
      CollectWindowPositionDataAndMarkForSaving();
    }

    private void Timer_Tick(object sender, EventArgs e)
    {
      var now = DateTime.Now;
      // A lifted comparison with a null time is false, so ticks do nothing until a change is
      // marked, and the save clears the mark again.
      if (lastPositionChangedTime + DelayForSavingSettings < now)
      {
        SaveStateNow();
      }
    }

    private void SaveStateNow()
    {
      lastPositionChangedTime = null;

      app.ChangeSettings(settings =>
      {
        settings.WindowPositions[formName] = positionInfo;
      }
      );
    }

    internal static void RestoreWindowPosition(string formName, Form targetForm, Dictionary<string,WindowPosition> windowPositions)
    {
      WindowPosition newPosition;
      if (windowPositions.TryGetValue(formName, out newPosition))
      {
        // Switching to Normal first makes DesktopBounds set the normal bounds; maximizing
        // afterwards keeps them for when the window is restored.
        targetForm.WindowState = FormWindowState.Normal;

        // Sizes below 300 pixels are raised to 300 and written back into newPosition.
        newPosition.Width = Math.Max(newPosition.Width, 300);
        newPosition.Height = Math.Max(newPosition.Height, 300);

        System.Drawing.Rectangle newBounds = new System.Drawing.Rectangle(newPosition.Left, newPosition.Top, newPosition.Width, newPosition.Height);
        newBounds = EnsureBoundsIsOnScreen(newBounds);
        targetForm.DesktopBounds = newBounds;

        if (newPosition.State == "maximized")
        {
          targetForm.WindowState = FormWindowState.Maximized;
        }
      }
    }

    private static System.Drawing.Rectangle EnsureBoundsIsOnScreen(System.Drawing.Rectangle newBounds)
    {
      // Only a 100-pixel-high strip along the top of the window is tested for visibility.
      var possibleBounds = new System.Drawing.Rectangle(newBounds.X, newBounds.Y, newBounds.Width, 100);
      bool found = false;
      foreach (var screen in Screen.AllScreens)
      {
        var intersection = System.Drawing.Rectangle.Intersect(possibleBounds, screen.Bounds);
        // The strip counts as visible if one screen covers at least 80 of its 100 pixels of height
        // and more than half its width. For example, an 800-wide window at X -500 on a screen
        // starting at 0 overlaps by 300, which is not more than 400, so it gets moved.
        if ((intersection.Height >= 80) && (intersection.Width > (possibleBounds.Width / 2)))
        {
          found = true;
        }
      }

      if (!found)
      {
        // Falls back to the first entry of Screen.AllScreens, keeping the size but placing the
        // corner 100 pixels in from that screen's top-left.
        var primaryScreen = Screen.AllScreens[0];
        newBounds = new System.Drawing.Rectangle(primaryScreen.Bounds.Left + 100, primaryScreen.Bounds.Top + 100, newBounds.Width, newBounds.Height);
      }
      return newBounds;
    }

    private void CollectWindowPositionDataAndMarkForSaving()
    {
      CollectWindowPositionData();
      lastPositionChangedTime = DateTime.Now;
    }

    private void CollectWindowPositionData()
    {
      // A minimized state updates nothing, so the last normal or maximized data stays and is what
      // gets saved.
      if (form.WindowState == FormWindowState.Maximized)
      {
        positionInfo.State = "maximized";
      }
      else if (form.WindowState == FormWindowState.Normal)
      {
        var r = form.DesktopBounds;
        positionInfo.Left = r.Left;
        positionInfo.Top = r.Top;
        positionInfo.Width = r.Width;
        positionInfo.Height = r.Height;
        positionInfo.State = "normal";
      }
    }
  }
}
