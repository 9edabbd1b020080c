/*
 * Fills dg_cxema_2 with one row per file in a range chosen in PEK_1, each row holding a time and
 * twenty-five values cut from that file's text. The range index, the boundary strings and the file
 * paths are copied from static members of PEK_1 at construction, so PEK_1 has to set them before
 * it creates this window. Window_Loaded walks the range. For each file it reads the whole text,
 * finds the first match of every name, and copies the characters from a fixed offset after it up
 * to the next double quote. It then turns the TimeTek number into a date-time string and adds the
 * row to the grid.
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
    /// Логика взаимодействия для _cxema_2.xaml
    /// </summary>
    public partial class _cxema_2 : Window
    {
        /// <summary>
        /// Copied once when the window is constructed; a later change of PEK_1.check_status does
        /// not reach an open window.
        /// </summary>
        int check_status = PEK_1.check_status;
        /// <summary>
        /// Range boundaries as numeric strings: entry k is the first file index of range k, and
        /// entry k + 1 is one past its last.
        /// </summary>
        string[] posSplitted = PEK_1.posSplitted;
        /// <summary>
        /// Paths indexed by the numbers in posSplitted. Each one in the range is read in full with
        /// File.ReadAllText, which throws if the file is missing or unreadable.
        /// </summary>
        string[] files = PEK_1.files;
        /// <summary>
        /// Rebuilt for every file, so after loading it refers only to the last file's one-row list.
        /// </summary>
        BindingList<cxema_2_class> _dataCxema_2;

        /// <summary>
        /// Only the first match of each literal is used. IA, IB and IC are matched with the space
        /// before them and the equals sign after, so IAB, IBC and ICA do not match them.
        /// </summary>
        Regex datetime = new Regex(@"TimeTek");
        /// <summary>
        /// The offsets in Window_Loaded depend on these lengths: a three-letter name is skipped
        /// with Index + 5, which leaves two characters between the name and its value.
        /// </summary>
        Regex uab = new Regex(@"UAB");
        Regex ubc = new Regex(@"UBC");
        Regex uca = new Regex(@"UCA");
        Regex iab = new Regex(@"IAB");
        Regex ibc = new Regex(@"IBC");
        Regex ica = new Regex(@"ICA");
        Regex ia = new Regex(@" IA=");
        Regex ib = new Regex(@" IB=");
        Regex ic = new Regex(@" IC=");
        /// <summary>
        /// Two-letter names are read from Index + 4. Each pattern is a plain case-sensitive
        /// substring, so the first place the letters appear in the text is the one used, wherever
        /// that is.
        /// </summary>
        Regex po = new Regex(@"PO");
        Regex pp = new Regex(@"PP");
        Regex qo = new Regex(@"QO");
        Regex qp = new Regex(@"QP");
        Regex so = new Regex(@"SO");
        Regex sp = new Regex(@"SP");
        Regex uo = new Regex(@"UO");
        Regex up = new Regex(@"UP");
        Regex io = new Regex(@"IO");
        Regex ip = new Regex(@"IP");
        Regex ko = new Regex(@"KO");
        /// <summary>
        /// Freq has four characters and is read from Index + 6.
        /// </summary>
        Regex Fq = new Regex(@"Freq");
        Regex sigmauy = new Regex(@"sigmaUy");
        Regex sigmauyab = new Regex(@"sigmaUyAB");
        Regex sigmauybc = new Regex(@"sigmaUyBC");
        Regex sigmauyca = new Regex(@"sigmaUyCA");

        /// <summary>
        /// Reused for every file and overwritten each time.
        /// </summary>
        double millisec;
        DateTime unix_time;
        string _datetime_, uab_, ubc_, uca_, iab_, ibc_, ica_, 
               ia_, ib_, ic_, po_, pp_, qo_, qp_, so_, sp_, uo_, 
               up_, io_, ip_, ko_, freq_, sigmaUy_, sigmaUyAB_, sigmaUyBC_, sigmaUyCA_;

        public _cxema_2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All files in the range are read synchronously inside this handler, before it returns.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Example: posSplitted {"0", "3", "7"} with check_status 0 reads files 0, 1 and 2.
            // Convert.ToInt16 throws on text that is not a whole number or lies outside -32768 to
            // 32767, and check_status + 1 must be a valid index.
            for (int i = Convert.ToInt16(posSplitted[check_status]); i <= Convert.ToInt16(posSplitted[check_status + 1]) - 1; i++)
            {

                // Without these resets, the += in the loops would join each file's values onto the
                // previous file's.
                _datetime_ = "";
                uab_ = "";
                ubc_ = "";
                uca_ = "";
                iab_ = "";
                ibc_ = "";
                ica_ = "";
                ia_ = "";
                ib_ = "";
                ic_ = "";
                po_ = "";
                pp_ = "";
                qo_ = "";
                qp_ = "";
                so_ = "";
                sp_ = "";
                uo_ = "";
                up_ = "";
                io_ = "";
                ip_ = "";
                ko_ = "";
                freq_ = "";
                sigmaUy_ = "";
                sigmaUyAB_ = "";
                sigmaUyBC_ = "";
                sigmaUyCA_ = "";

                //формрируем файлы для парсинга
                string s = File.ReadAllText(files[i]);
                // char_s shares the indexes of s, so each match's Index points straight into it.
                char[] char_s = s.ToCharArray();

                // Every name is searched once over the whole text, and Match gives its first
                // occurrence. A failed Match reports Index 0, so a missing name makes its loop
                // read from a fixed position near the file's start.
                Match datetime_match = datetime.Match(s);
                Match UAB_match = uab.Match(s);
                Match UBC_match = ubc.Match(s);
                Match UCA_match = uca.Match(s);
                Match IAB_match = iab.Match(s);
                Match IBC_match = ibc.Match(s);
                Match ICA_match = ica.Match(s);
                Match IA_match = ia.Match(s);
                Match IB_match = ib.Match(s);
                Match IC_match = ic.Match(s);
                Match PO_match = po.Match(s);
                Match PP_match = pp.Match(s);
                Match QO_match = qo.Match(s);
                Match QP_match = qp.Match(s);
                Match SO_match = so.Match(s);
                Match SP_match = sp.Match(s);
                Match UO_match = uo.Match(s);
                Match UP_match = up.Match(s);
                Match IO_match = io.Match(s);
                Match IP_match = ip.Match(s);
                Match KO_match = ko.Match(s);
                Match freq_match = Fq.Match(s);
                Match sigmauy_match = sigmauy.Match(s);
                Match sigmauyab_match = sigmauyab.Match(s);
                Match sigmauybc_match = sigmauybc.Match(s);
                Match sigmauyca_match = sigmauyca.Match(s);

                //Формируем время в милисекундах
                for (int j = datetime_match.Index + 9; j < char_s.Length; j++)
                {
                    // TimeTek has seven characters, so Index + 9 skips it plus two. The loop
                    // copies one character at a time until a double quote, where setting j to
                    // Length ends it, or until the text runs out.
                    if (char_s[j] != '\"')
                    {
                        _datetime_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                // Text that is not a number, as when TimeTek is missing, leaves the time empty.
                bool datetime_ok = double.TryParse(_datetime_, out millisec);
                // The number counts milliseconds from the Unix epoch and gets no time zone
                // conversion. TryParse follows the current culture, and AddMilliseconds throws
                // when the sum leaves the DateTime range. A failed parse leaves millisec at 0,
                // which the next step discards.
                unix_time = new DateTime(1970, 1, 1).AddMilliseconds(millisec);

                //время из милисекунд конвертируем в дату и время ЧЧ мм сс
                _datetime_ = datetime_ok ? Convert.ToString(unix_time) : "";

                //формируем UAB
                for (int j = UAB_match.Index + 5; j < char_s.Length; j++)
                {
                    // Example: UAB="398.1" with U at index 20 starts j at 25, collects 398.1 and
                    // stops at the quote at 30.
                    if (char_s[j] != '\"')
                    {
                        uab_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем UBC
                for (int j = UBC_match.Index + 5; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        ubc_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем UCA
                for (int j = UCA_match.Index + 5; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        uca_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }
                //формируем IAB
                for (int j = IAB_match.Index + 5; j < char_s.Length; j++)
                {
                    // IAB, IBC and ICA are read like UAB: three letters plus two characters.
                    if (char_s[j] != '\"')
                    {
                        iab_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем IBC
                for (int j = IBC_match.Index + 5; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        ibc_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем ICA
                for (int j = ICA_match.Index + 5; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        ica_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем IA
                for (int j = IA_match.Index + 5; j < char_s.Length; j++)
                {
                    // The pattern includes the space and the equals sign, so Index is at the
                    // space, and Index + 5 skips the space, the name, the equals sign and one more
                    // character.
                    if (char_s[j] != '\"')
                    {
                        ia_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }


                //формируем IB
                for (int j = IB_match.Index + 5; j < char_s.Length; j++)
                {
                    // IB and IC follow the same rule as IA, so their offset is also 5, although
                    // the names have only two letters.
                    if (char_s[j] != '\"')
                    {
                        ib_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем IC
                for (int j = IC_match.Index + 5; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        ic_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем PO
                for (int j = PO_match.Index + 4; j < char_s.Length; j++)
                {
                    // Two-letter names such as PO are skipped with Index + 4.
                    if (char_s[j] != '\"')
                    {
                        po_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем PP
                for (int j = PP_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        pp_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем QO
                for (int j = QO_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        qo_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем QP
                for (int j = QP_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        qp_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем SO
                for (int j = SO_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        so_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем SP
                for (int j = SP_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        sp_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем UO
                for (int j = UO_match.Index + 4; j < char_s.Length; j++)
                {
                    // If the value has no closing quote, the loop copies everything up to the end
                    // of the file into the field.
                    if (char_s[j] != '\"')
                    {
                        uo_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем UP
                for (int j = UP_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        up_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формруем IO
                for (int j = IO_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        io_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем IP
                for (int j = IP_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        ip_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем KO
                for (int j = KO_match.Index + 4; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        ko_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;
                }

                //формируем Freq
                for (int j = freq_match.Index + 6; j < char_s.Length; j++)
                {
                    // Example: Freq="50.01" with F at index 0 starts j at 6 and gives 50.01.
                    if (char_s[j] != '\"')
                    {
                        freq_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;

                }

                //формируем sigmaUy
                for (int j = sigmauy_match.Index + 9; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        // sigmaUy has seven characters, so it is read from Index + 9.
                        sigmaUy_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;

                }

                //формруем sigmaUyAB
                for (int j = sigmauyab_match.Index + 11; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        // The three suffixed names have nine characters each, hence Index + 11.
                        sigmaUyAB_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;

                }

                //формруем sigmaUyBC
                for (int j = sigmauybc_match.Index + 11; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        sigmaUyBC_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;

                }

                //формруем sigmaUyCA
                for (int j = sigmauyca_match.Index + 11; j < char_s.Length; j++)
                {
                    if (char_s[j] != '\"')
                    {
                        sigmaUyCA_ += char_s[j].ToString();
                    }
                    else
                        j = char_s.Length;

                }

                // Each file gets its own one-row list. The row's properties hold the raw text from
                // the file; only the time has been reformatted.
                _dataCxema_2 = new BindingList<cxema_2_class>()
                {
                    new cxema_2_class()
                    {
                        // Holds the culture-formatted date-time, or empty when TimeTek gave no
                        // number.
                        Time_Start_2 = _datetime_,
                        UAB = uab_,
                        UBC = ubc_,
                        UCA = uca_,
                        IAB = iab_,
                        IBC = ibc_,
                        ICA = ica_,
                        IA = ia_,
                        IB = ib_,
                        IC = ic_,
                        PO = po_,
                        PP = pp_,
                        QO = qo_,
                        QP = qp_,
                        SO = so_,
                        SP = sp_,
                        UO = uo_,
                        UP = up_,
                        IO = io_,
                        IP = ip_,
                        KO = ko_,
                        Freq = freq_,
                        SigmaUy = sigmaUy_,
                        SigmaUyAB = sigmaUyAB_,
                        SigmaUyBC = sigmaUyBC_,
                        SigmaUyCA = sigmaUyCA_
                    }
                };
                // The grid item is the BindingList itself, not the cxema_2_class inside it, with
                // one item per file appended in file order.
                dg_cxema_2.Items.Add(_dataCxema_2);

            }
        }
    }
}
