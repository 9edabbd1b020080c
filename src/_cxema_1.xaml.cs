/*
 * Fills dg_cxema_1 with one row per file in a range chosen in PEK_1, each row holding a time and
 * seven values cut from that file's text. The range index, the boundaries and the file paths are
 * copied from PEK_1's static members at construction, so PEK_1 must set them first.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using Test.Models;
using System.Text.RegularExpressions;

namespace Test
{
    /// <summary>
    /// Логика взаимодействия для _cxema_1.xaml
    /// </summary>
    public partial class _cxema_1 : Window
    {
        /// <summary>
        /// check_status is copied at construction, so later changes in PEK_1 do not reach an open
        /// window.
        /// </summary>
        int check_status = PEK_1.check_status;
        /// <summary>
        /// Entry k is the first file index of range k, and entry k + 1 is one past its last.
        /// </summary>
        string[] posSplitted = PEK_1.posSplitted;
        string[] files = PEK_1.files;
        BindingList<cxema_1_class> _dataCxema_1;

        /// <summary>
        /// Plain case-sensitive literals; only the first match in a file is read.
        /// </summary>
        Regex datetime = new Regex(@"TimeTek");
        Regex ua = new Regex(@"UA");
        Regex ia = new Regex(@"IA");
        Regex pa = new Regex(@"PA");
        Regex qa = new Regex(@"QA");
        Regex Sa = new Regex(@"SA");
        Regex Fq = new Regex(@"Freq");
        Regex sigmauy = new Regex(@"sigmaUy");

        double millisec;
        DateTime unix_time;
        string _datetime_, ua_, ia_, pa_, qa_, sa_, freq_, sigmaUy_;

        public _cxema_1()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Example: posSplitted {"0", "3", "7"} with check_status 1 gives i = 3 to 6.
            // Convert.ToInt16 throws on non-numeric text or on values over 32767.
            for (int i = Convert.ToInt16(posSplitted[check_status]); i <= Convert.ToInt16(posSplitted[check_status + 1]) - 1; i++)
            {
                // Reset for each file because the loops below append with +=; otherwise each row
                // would carry earlier files' text.
                _datetime_ = "";
                ua_ = ""; 
                ia_ = ""; 
                pa_ = ""; 
                qa_ = ""; 
                sa_ = ""; 
                freq_ = "";
                sigmaUy_ = "";

                string s = File.ReadAllText(files[i]);
                char[] char_s = s.ToCharArray();

                // A failed Match has Index 0, so for a missing name reading starts at a fixed
                // position near the file's start.
                Match datetime_match = datetime.Match(s);
                Match ua_match = ua.Match(s);
                Match ia_match = ia.Match(s);
                Match pa_match = pa.Match(s);
                Match qa_match = qa.Match(s);
                Match sa_match = Sa.Match(s);
                Match freq_match = Fq.Match(s);
                Match sigmauy_match = sigmauy.Match(s);

                //формируем время в милисекундах
                for (int j = datetime_match.Index + 9; j < char_s.Length; j++)
                {
                    // TimeTek has seven characters, so Index + 9 skips it and two more. The read
                    // ends at a double quote, where j is set to Length, or at the end of the text.
                    if (char_s[j] != '\"')
                    {
                        _datetime_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                // Text that is not a number, as when TimeTek is missing, leaves the time empty.
                bool datetime_ok = double.TryParse(_datetime_, out millisec);
                // TryParse uses the current culture. The number counts milliseconds from the Unix
                // epoch with no time zone conversion, and AddMilliseconds throws if the result
                // leaves the DateTime range.
                unix_time = new DateTime(1970, 1, 1).AddMilliseconds(millisec);

                //время из милисекунд конвертируем в дату и время ЧЧ мм сс
                _datetime_ = datetime_ok ? Convert.ToString(unix_time) : "";
                 
                //формируем UA
                for (int j = ua_match.Index + 4; j < char_s.Length; j++)
                {
                    // Example: UA="230.5" with U at index 10 starts j at 14, collects 230.5 and
                    // stops at the quote at 19.
                    if (char_s[j] != '\"')
                    {
                        ua_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем IA
                for (int j = ia_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        ia_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем PA
                for (int j = pa_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        pa_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем QA
                for (int j = qa_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        qa_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем SA
                for (int j = sa_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        sa_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем Freq
                for (int j = freq_match.Index + 6; j < char_s.Length; j++)
                {
                    // Freq has four characters, hence Index + 6.
                    if (char_s[j] != '\"')
                    {
                        freq_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формруем sigmaUy
                for (int j = sigmauy_match.Index + 9; j < char_s.Length; j++)
                {
                    // sigmaUy has seven characters, hence Index + 9.
                    if (char_s[j] != '\"')
                    {
                        sigmaUy_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;

                }

                // Rebuilt for each file, so after loading this field holds only the last file's
                // row.
                _dataCxema_1 = new BindingList<cxema_1_class>()
                {
                    new cxema_1_class()
                    {
                        Time_Start_1 = _datetime_,
                        UA = ua_,
                        IA = ia_,
                        PA = pa_,
                        QA = qa_,
                        SA = sa_,
                        Freq = freq_,
                        SigmaUy = sigmaUy_,
                    }
                };
                // Each file adds one grid item: the one-row BindingList itself, not the
                // cxema_1_class inside it.
                dg_cxema_1.Items.Add(_dataCxema_1);

            }


        }
    }
}
