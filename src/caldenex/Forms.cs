/*
 * Saves and restores window size and position in INI files under the settings folder, using each
 * form's Name as the section. Forms.ini holds two key sets: SizeWidth0 and SizeHeight0 for the
 * size-only pair SaveFormSize and RestoreFormSize, and SizeWidth, SizeHeight, LocationX, LocationY
 * and FloatingMDI for the placement methods, so each save must be paired with its own restore. The
 * overloads taking an INI name write the same placement keys to a separate file. The rest looks
 * up, closes or shows forms through Application.OpenForms and MDI children.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using caldenex.ini;

namespace caldenex
{
    public class Forms
    {
        /// <summary>
        /// Exact, case-sensitive match against every section name in the file.
        /// </summary>
        private static bool IniSectionExists(IniReader Ini, string SectionName)
        {
            foreach (string section in Ini.GetSectionNames())
            {
                if (section == SectionName)
                    return true;
            }
            return false;
        }

        [Serializable]
        public struct WindowSettings
        {
            public Size Size;
            public int X;
            public int Y;

            public FormWindowState State;
            public bool MDIfloating;
            public bool HasIniEntry;

            /// <summary>
            /// An empty or null name gives fixed defaults of 100,100 and 600 by 400 without opening
            /// any file; a named form whose keys are absent gets 100,100 and 300 by 200 instead.
            /// </summary>
            public WindowSettings(string formName)
            {
                if (String.IsNullOrEmpty(formName))
                {
                    X = 100;
                    Y = 100;
                    Size = new Size(600, 400);
                    State = FormWindowState.Normal;
                    MDIfloating = false;
                    HasIniEntry = false;
                    return;
                }
                IniReader Ini = new IniReader(File.SettingsDirectory + @"\Forms.ini");
                // True when the form's section exists, even if some of its keys are missing.
                HasIniEntry = IniSectionExists(Ini, formName);
                X = Ini.ReadInteger(formName, "LocationX", 100);
                Y = Ini.ReadInteger(formName, "LocationY", 100);
                Size = new Size(Ini.ReadInteger(formName, "SizeWidth", 300), Ini.ReadInteger(formName, "SizeHeight", 200));
                // The window state is not stored, so it is always Normal here.
                State = System.Windows.Forms.FormWindowState.Normal;
                MDIfloating = Ini.ReadBoolean(formName, "FloatingMDI", false);
                //make sure that the position is within the bounds of the screen, otherwise make the form non-floating!
                if (MDIfloating)
                {
                    // Only the top-left corner is tested against the virtual screen's width and
                    // height, so X = 2500 on a 1920-wide desktop turns floating off, while
                    // negative coordinates pass.
                    if (X > SystemInformation.VirtualScreen.Width
                    || Y > SystemInformation.VirtualScreen.Height)
                        MDIfloating = false;
                }
            }
        }
        /// <summary>
        /// Ignores pform and always returns the built-in defaults, since a null name skips the INI
        /// file.
        /// </summary>
        public static WindowSettings GetFormPosition(System.Windows.Forms.Form pform)
        {
            return new WindowSettings(null);   //don't read from ini file.

        }
        public static void SaveFormSize(Form pform)
        {
            // Save the size only
            if (pform == null)
                return;
            IniReader Ini = new IniReader(File.SettingsDirectory + @"\Forms.ini");

            // When minimised or maximised, RestoreBounds gives the normal-state size, so a later
            // restore does not reopen at the maximised size.
            if (pform.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                Ini.Write(pform.Name, "SizeHeight0", pform.Size.Height);
                Ini.Write(pform.Name, "SizeWidth0", pform.Size.Width);
            }
            else
            {
                Ini.Write(pform.Name, "SizeHeight0", pform.RestoreBounds.Size.Height);
                Ini.Write(pform.Name, "SizeWidth0", pform.RestoreBounds.Size.Width);
            }
        }
        public static void RestoreFormSize(Form pform)
        {
            // if form was not previously saved, do nothing
            if (pform == null)
                return;

            // get the default form size
            Size psize = pform.Size;
            IniReader Ini = new IniReader(File.SettingsDirectory + @"\Forms.ini");

            // Only sizable borders are resized; other forms keep their designer size, and missing
            // keys fall back to the current size, leaving it unchanged.
            if ((pform.FormBorderStyle == System.Windows.Forms.FormBorderStyle.Sizable) ||
                 (pform.FormBorderStyle == System.Windows.Forms.FormBorderStyle.SizableToolWindow))
            {
                psize.Height = Ini.ReadInteger(pform.Name, "SizeHeight0", psize.Height);
                psize.Width = Ini.ReadInteger(pform.Name, "SizeWidth0", psize.Width);
                pform.Size = psize;
            }
        }        
        public static void SaveFormPlacement(System.Windows.Forms.Form pform)
        {
            // Save all the main members: Size, Location, FloatingMDI
            if (pform == null)
                return;
            IniReader Ini = new IniReader(File.SettingsDirectory + @"\Forms.ini");

            // True when the form is not an MDI child.
            bool floatingMDI = pform.MdiParent == null;

            if (pform.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                Ini.Write(pform.Name, "SizeHeight", pform.Size.Height);
                Ini.Write(pform.Name, "SizeWidth", pform.Size.Width);
                Ini.Write(pform.Name, "LocationX", pform.Location.X);
                Ini.Write(pform.Name, "LocationY", pform.Location.Y);
            }
            else
            {
                Ini.Write(pform.Name, "SizeHeight", pform.RestoreBounds.Size.Height);
                Ini.Write(pform.Name, "SizeWidth", pform.RestoreBounds.Size.Width);
                Ini.Write(pform.Name, "LocationX", pform.RestoreBounds.Location.X);
                Ini.Write(pform.Name, "LocationY", pform.RestoreBounds.Location.Y);
            }
            Ini.Write(pform.Name, "FloatingMDI", floatingMDI);
        }

        public static void RestoreFormPlacement(System.Windows.Forms.Form pform)
        {
            // if form was not previously saved, do nothing
            if (pform == null)
                return;

            // get the default form size
            Size psize = pform.Size;
            IniReader Ini = new IniReader(File.SettingsDirectory + @"\Forms.ini");

            if ((pform.FormBorderStyle == System.Windows.Forms.FormBorderStyle.Sizable) ||
                (pform.FormBorderStyle == System.Windows.Forms.FormBorderStyle.SizableToolWindow))
            {
                psize.Height = Ini.ReadInteger(pform.Name, "SizeHeight", psize.Height);
                psize.Width = Ini.ReadInteger(pform.Name, "SizeWidth", psize.Width);
                pform.Size = psize;
            }

            // Location is applied whatever the border style, with 100,100 when the form has never
            // been saved.
            pform.Left = Ini.ReadInteger(pform.Name, "LocationX", 100);
            pform.Top = Ini.ReadInteger(pform.Name, "LocationY", 100);

            // An open form counts itself, so more than one match means another form with the same
            // Name is already open; the new one is shifted 25 right and down, a fixed step
            // whatever the count.
            int instances = 0;
            foreach (Form f in Application.OpenForms)
                if (f.Name == pform.Name)
                    instances++;
            if (instances > 1)
            {
                pform.Left += 25;
                pform.Top += 25;
            }
        }
        public static bool IsFormOpened(string FormName, bool bringtofront)
        {
            foreach (Form form in Application.OpenForms)
            {
                // Case-insensitive name match; only the first match is brought to front, and a
                // null FormName throws.
                if (form.Name.ToUpper() == FormName.ToUpper())
                {
                    if (bringtofront == true)
                        form.BringToFront();
                    return true;
                }
            }
            return false;
        }

        public static void CloseFormByTag(string tagName)
        {
            foreach (Form form in Application.OpenForms)
            {
                try
                {
                    string foundTag;
                    try
                    {
                        // The tag's text before its first comma is the key, so a Tag of "Job,42"
                        // matches "Job"; a null Tag throws here and that form is skipped.
                        foundTag = form.Tag.ToString().Split(",".ToCharArray())[0];
                    }
                    catch
                    {
                        continue;
                    }

                    if (foundTag == tagName)
                    {
                        // Only the first matching form is closed; returning at once also ends the
                        // loop over OpenForms, which closing can change.
                        form.Close();
                        return;
                    }
                }
                catch { }
            }

        }
        public static void RestoreFormPlacement(System.Windows.Forms.Form pform, string IniName)
        {
            // if form was not previously saved, do nothing
            if (pform == null)
                return;

            // get the default form size
            Size psize = pform.Size;

            // The file is IniName plus .ini in the settings folder; unlike the Forms.ini version
            // this overload applies no offset for repeated instances.
            IniReader Ini = new IniReader(Path.Combine(File.SettingsDirectory, IniName + ".ini"));

            if ((pform.FormBorderStyle == System.Windows.Forms.FormBorderStyle.Sizable) ||
                (pform.FormBorderStyle == System.Windows.Forms.FormBorderStyle.SizableToolWindow))
            {
                psize.Height = Ini.ReadInteger(pform.Name, "SizeHeight", psize.Height);
                psize.Width = Ini.ReadInteger(pform.Name, "SizeWidth", psize.Width);
                pform.Size = psize;
            }

            pform.Left = Ini.ReadInteger(pform.Name, "LocationX", 100);
            pform.Top = Ini.ReadInteger(pform.Name, "LocationY", 100);
        }
        public static void SaveFormPlacement(System.Windows.Forms.Form pform, string IniName)
        {
            // Save all the main members: Size, Location, FloatingMDI
            if (pform == null)
                return;

            IniReader Ini = new IniReader(Path.Combine(File.SettingsDirectory, IniName + ".ini"));

            // Here the flag is true when the form has no Parent control, which differs from the
            // MdiParent test in the Forms.ini overload.
            bool floatingMDI = pform.Parent == null;

            if (pform.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                Ini.Write(pform.Name, "SizeHeight", pform.Size.Height);
                Ini.Write(pform.Name, "SizeWidth", pform.Size.Width);
                Ini.Write(pform.Name, "LocationX", pform.Location.X);
                Ini.Write(pform.Name, "LocationY", pform.Location.Y);
            }
            else
            {
                Ini.Write(pform.Name, "SizeHeight", pform.RestoreBounds.Size.Height);
                Ini.Write(pform.Name, "SizeWidth", pform.RestoreBounds.Size.Width);
                Ini.Write(pform.Name, "LocationX", pform.RestoreBounds.Location.X);
                Ini.Write(pform.Name, "LocationY", pform.RestoreBounds.Location.Y);
            }
            Ini.Write(pform.Name, "FloatingMDI", floatingMDI);
        }

        public static FormType ShowSingleMDIForm<FormType>(Form parentForm) where FormType : Form, new()
        {
            // Processes pending window messages before searching the children.
            Application.DoEvents();
            FormType f = default(FormType);
            //this finds the first instance of the form and shows it... so there isn't a way to have multiple instances of a particular form type.
            foreach (Form childForm in parentForm.MdiChildren)
            {
                // The loop has no break, so when several children of the type exist the last one
                // in MdiChildren is kept.
                if (childForm is FormType) f = childForm as FormType;
            }
            if (f == null)
            {
                f = new FormType();
                // Setting MdiParent requires parentForm to be an MDI container, otherwise WinForms
                // throws an ArgumentException.
                f.MdiParent = parentForm;
            }
            f.Show();
            f.BringToFront();

            return f;
        }
        /// <summary>
        /// Reads the same FloatingMDI key SaveFormPlacement writes, false when absent.
        /// </summary>
        public static bool IsFloatingMDI(string formName)
        {
            IniReader Ini = new IniReader(File.SettingsDirectory + @"\Forms.ini");
            return Ini.ReadBoolean(formName, "FloatingMDI", false);
        }
    }
}
