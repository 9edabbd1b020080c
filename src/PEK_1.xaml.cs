/*
 * Asks for a folder when the window loads and splits its files into runs of consecutive entries
 * whose names share the text before the first underscore. It then shows one grid row per run,
 * built from the run's first file: start and stop times, the active_cxema value and the interval.
 * Window_Loaded records each run's start index in a '|'-joined position list. Row_DoubleClick uses
 * the row index to find the run, reads active_cxema from its files and opens the matching _cxema
 * window. Window_Loaded must run before any double-click, since it fills the file and position
 * arrays.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.IO;
using System.Windows.Input;
using Test.Models;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Test
{
    /// <summary>
    /// Логика взаимодействия для PEK_1.xaml
    /// </summary>
    public partial class PEK_1 : Window
    {
        private BindingList<checksModel_1> _data;
        /// <summary>
        /// Separator for both the joined file-name string and the joined position string. A Windows
        /// file name can't hold '|'.
        /// </summary>
        private char[] separator = new char[] { '|'};
        /// <summary>
        /// Each pattern is a plain key name with no metacharacters, so Match finds the first place
        /// that text appears anywhere in the file; the value is then read from a fixed offset after
        /// it.
        /// </summary>
        private Regex timeStart = new Regex("TimeStart");
        private Regex timeStop = new Regex("TimeStop");
        private Regex cxema = new Regex("active_cxema");
        private Regex interval = new Regex("averaging_interval_time");

        /// <summary>
        /// Nothing adds to or reads this list.
        /// </summary>
        private List<PEK_1> _items = new List<PEK_1>();
        
        /// <summary>
        /// The handler is attached through a row style, so the double-click event fires from each
        /// DataGridRow rather than from the grid.
        /// </summary>
        public PEK_1()
        {
            InitializeComponent();
            var style = new Style(typeof(DataGridRow));
            style.Setters.Add(new EventSetter(Control.MouseDoubleClickEvent, new MouseButtonEventHandler(Row_DoubleClick)));
            dg_PEK_1.RowStyle = style;
        }

        private void Row_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender != null)
            {
                DataGrid grid = sender as DataGrid;
                if (grid != null && grid.SelectedItems != null && grid.SelectedItems.Count == 1)
                {
                    DataGridRow row = grid.ItemContainerGenerator.ContainerFromItem(grid.SelectedItem) as DataGridRow;
                }
            }

            
            // Another PEK_1 window may have loaded its folder since, so this window's own folder
            // is put back.
            files = _files;
            posSplitted = _posSplitted;
            // Rows were added in run order, so row index k is run k.
            check_status = dg_PEK_1.SelectedIndex;

            // The run spans from its own start position to one before the next run's start. With
            // positions "0","2","3","" row 0 reads files 0 and 1, and row 1 reads file 2.
            // Positions are parsed as Int16, so an index above 32767 throws OverflowException.
            for (int i = System.Convert.ToInt16(posSplitted[check_status]); i <= System.Convert.ToInt16(posSplitted[check_status + 1]) - 1; i++)
            {
                // Reset for every file, so only the last file in the run decides which window
                // opens.
                _active_cxema = "";
                string fileReadPek = File.ReadAllText(files[i]);
                char[] chars_cxema = fileReadPek.ToCharArray();
                Match cxema_match = cxema.Match(fileReadPek);
                // "active_cxema" has 12 characters, so +14 starts two characters after the key and
                // copies up to the next double quote or the end of the text. A failed Match has
                // Index 0, so without the key the scan starts 14 characters into the file.
                for (int j = cxema_match.Index + 14; j < chars_cxema.Length; j++)
                {
                    if (chars_cxema[j] != '"')
                    {
                        _active_cxema += chars_cxema[j].ToString();
                    }
                    else
                    {
                        // Pushing j to the end stops the loop; the quote itself is not copied.
                        j = chars_cxema.Length;
                    }
                }
            }

            // Only "1" and "2" open a window and "3" shows an error; any other value, including an
            // empty one, does nothing.
            if (_active_cxema == "1")
            {
                Window Cxema_1 = new _cxema_1();
                Cxema_1.Show();
            }
            else if (_active_cxema == "2")
            {
                Window Cxema_2 = new _cxema_2();
                Cxema_2.Show();
            }
            else if (_active_cxema == "3")
            {
                MessageBox.Show("Неизвестная схема", "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// These statics hand the folder to the _cxema windows. Each PEK_1 window keeps its own in
        /// _files and _posSplitted, because the last folder loaded in any window sets the statics.
        /// </summary>
        public static string[] files;
        public static string[] posSplitted;
        private string[] _files;
        private string[] _posSplitted;
        private string _fileName = "";
        private DateTime unix_time;
        private string _directory;
        private string _name_output;
        private string _time_start_output;
        private string _time_stop_output;
        private string _active_cxema;
        private string _interval;
        private string _name_check;
        public static int check_status;
        /// <summary>
        /// Ends as the number of runs: one per start position, less one for the end entry that the
        /// trailing empty name adds.
        /// </summary>
        private int count;
        private int position;
        private double millisec;
        /// <summary>
        /// Start indexes of the runs joined with '|', followed by the folder's file count and a
        /// trailing separator.
        /// </summary>
        private string _pos = "";

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var dialog = new System.Windows.Forms.FolderBrowserDialog();
            System.Windows.Forms.DialogResult result = dialog.ShowDialog();
            // Cancelling leaves the grid empty and this window's _files and _posSplitted null.
            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            _directory = dialog.SelectedPath;

            // Runs follow the order Directory.GetFiles returns, so a prefix that reappears after
            // another one starts a new run.
            files = Directory.GetFiles(_directory);

            _name_check = "";
            count = 0;

            for (int i = 0; i < files.Length; i++)
            {
                // _fileName is not reset first, and the trailing separator leaves an empty last
                // element after Split.
                _fileName += System.IO.Path.GetFileNameWithoutExtension(files[i]) + "|";
            }

            string[] splitted = _fileName.Split(separator);

            // The trailing empty element has prefix "", which differs from the last real prefix,
            // so files.Length is appended as the end of the last run. For a_1, a_2 and b_1 the
            // prefixes are a, a, b and "", giving _pos "0|2|3|". An empty folder adds nothing,
            // because "" equals the initial _name_check.
            for (int i = 0; i < splitted.Length; i++)
            {
                char[] ch_splitted = splitted[i].ToCharArray();
                _name_output = "";
                // Copies characters up to the first underscore; a name with no underscore is used
                // whole.
                for (int j = 0; j < ch_splitted.Length; j++)
                {
                    if (ch_splitted[j] != '_')
                    {
                        _name_output += ch_splitted[j].ToString();
                    }
                    else
                    {
                        j = ch_splitted.Length;
                    }
                }

                if (_name_output != _name_check)
                {
                    _name_check = _name_output;
                    _pos += i.ToString() + "|";
                    count++;
                }
            }
            count--;

            posSplitted = _pos.Split(separator);
            _files = files;
            _posSplitted = posSplitted;
            position = 0;
            // When i reaches the next run's start, only that file is parsed. i never reaches the
            // end entry equal to files.Length.
            for (int i = 0; i < files.Length; i++)
            {
                if (i == System.Convert.ToInt16(posSplitted[position]))
                {
                    _time_start_output = "";
                    _time_stop_output = "";
                    _active_cxema = "";
                    _interval = "";
                    string fileReadPek = File.ReadAllText(files[i]);
                    char[] chars_pek = fileReadPek.ToCharArray();
                    Match timeStart_match = timeStart.Match(fileReadPek);
                    Match timeStop_match = timeStop.Match(fileReadPek);
                    Match cxema_match = cxema.Match(fileReadPek);
                    Match interval_match = interval.Match(fileReadPek);
                    // "TimeStart" has 9 characters, so +11 starts two characters after the key, as
                    // with TimeStop +10, active_cxema +14 and averaging_interval_time +25.
                    for (int j = timeStart_match.Index + 11; j < chars_pek.Length; j++)
                    {
                        if(chars_pek[j] != '"')
                        {
                            _time_start_output += chars_pek[j].ToString();
                        }
                        else
                        {
                            j = chars_pek.Length;
                        }
                    }
                    // The value is milliseconds since 1970-01-01. For example, 90000 becomes
                    // 00:01:30 on that day. Parsing follows the current culture, and the resulting
                    // DateTime has an unspecified Kind. Text that is not a number, as when the key is
                    // missing, leaves the cell empty; so do TimeStop and the interval.
                    bool time_start_ok = double.TryParse(_time_start_output, out millisec);
                    unix_time = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddMilliseconds(millisec);
                    _time_start_output = time_start_ok ? System.Convert.ToString(unix_time) : "";
                    for (int j = timeStop_match.Index + 10; j < chars_pek.Length; j++)
                    {
                        if (chars_pek[j] != '"')
                        {
                            _time_stop_output += chars_pek[j].ToString();
                        }
                        else
                        {
                            j = chars_pek.Length;
                        }
                    }
                    bool time_stop_ok = double.TryParse(_time_stop_output, out millisec);
                    unix_time = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddMilliseconds(millisec);
                    _time_stop_output = time_stop_ok ? System.Convert.ToString(unix_time) : "";
                    for (int j = cxema_match.Index + 14; j < chars_pek.Length; j++)
                    {
                        if (chars_pek[j] != '"')
                        {
                            _active_cxema += chars_pek[j].ToString();
                        }
                        else
                        {
                            j = chars_pek.Length;
                        }
                    }
                    for (int j = interval_match.Index + 25; j < chars_pek.Length; j++)
                    {
                        if (chars_pek[j] != '"')
                        {
                            _interval += chars_pek[j].ToString();
                        }
                        else
                        {
                            j = chars_pek.Length;
                        }
                    }
                    // Converts milliseconds to whole seconds by integer division, so 1500 becomes
                    // "1".
                    _interval = int.TryParse(_interval, out int interval_ms) ? System.Convert.ToString((interval_ms / 1000)) : "";
                    // Each run gets a new one-element list added as a grid item, so _data keeps
                    // only the last one. ObjectName is i+1, the one-based index of the run's first
                    // file, not the run number.
                    _data = new BindingList<checksModel_1>
                    {
                        new checksModel_1 { ObjectName = System.Convert.ToString(i+1), TimeStart = _time_start_output, TimeStop = _time_stop_output, Active_Cxema = _active_cxema, Interval = _interval }
                    };
                    position++;
                    dg_PEK_1.Items.Add(_data);
                }
            }
        }
    }
}
