/*
 * Bundles twenty-six text values under one object, each property a plain get/set on its own
 * backing field. Nothing is derived: no property reads another field, so SigmaUy is never computed
 * from SigmaUyAB, SigmaUyBC or SigmaUyCA, and each must be set on its own. Values keep whatever
 * text form the caller gives, and all are null until assigned. The class shares member names such
 * as IA, Freq and SigmaUy with cxema_1_class but has no common base type with it.
 */
namespace Test.Models
{
    class cxema_2_class
    {
        /// <summary>
        /// Carries suffix 2 where cxema_1_class uses Time_Start_1, so code moving a time between
        /// the two classes must map the names explicitly.
        /// </summary>
        private string _time_start_2;
        /// <summary>
        /// UAB, UBC and UCA, like IAB, IBC and ICA and the SigmaUy trio below, form sets keyed by
        /// the suffixes AB, BC and CA; the class keeps no rule tying the members of a set together.
        /// </summary>
        private string _uab;
        private string _ubc;
        private string _uca;
        private string _iab;
        private string _ibc;
        private string _ica;
        /// <summary>
        /// IA, IB and IC sit beside IAB, IBC and ICA as separate fields; setting one never touches
        /// another.
        /// </summary>
        private string _ia;
        private string _ib;
        private string _ic;
        /// <summary>
        /// From here the fields come in pairs ending in O and P (PO and PP, QO and QP, SO and SP,
        /// UO and UP, IO and IP); KO has no P partner.
        /// </summary>
        private string _po;
        private string _pp;
        private string _qo;
        private string _qp;
        private string _so;
        private string _sp;
        private string _uo;
        private string _up;
        private string _io;
        private string _ip;
        private string _ko;
        /// <summary>
        /// Freq and SigmaUy repeat names from cxema_1_class, but a value set here is independent of
        /// any instance of that class.
        /// </summary>
        private string _freq;
        private string _sigmaUy;
        private string _sigmaUyAB;
        private string _sigmaUyBC;
        private string _sigmaUyCA;

        public string Time_Start_2
        {
            get
            {
                return _time_start_2;
            }

            set
            {
                _time_start_2 = value;
            }
        }

        public string UAB
        {
            get
            {
                return _uab;
            }

            set
            {
                _uab = value;
            }
        }

        public string UBC
        {
            get
            {
                return _ubc;
            }

            set
            {
                _ubc = value;
            }
        }

        public string UCA
        {
            get
            {
                return _uca;
            }

            set
            {
                _uca = value;
            }
        }

        public string IAB
        {
            get
            {
                return _iab;
            }

            set
            {
                _iab = value;
            }
        }

        public string IBC
        {
            get
            {
                return _ibc;
            }

            set
            {
                _ibc = value;
            }
        }

        public string ICA
        {
            get
            {
                return _ica;
            }

            set
            {
                _ica = value;
            }
        }

        public string IA
        {
            get
            {
                return _ia;
            }

            set
            {
                _ia = value;
            }
        }

        public string IB
        {
            get
            {
                return _ib;
            }

            set
            {
                _ib = value;
            }
        }

        public string IC
        {
            get
            {
                return _ic;
            }

            set
            {
                _ic = value;
            }
        }

        public string PO
        {
            get
            {
                return _po;
            }

            set
            {
                _po = value;
            }
        }

        public string PP
        {
            get
            {
                return _pp;
            }

            set
            {
                _pp = value;
            }
        }

        public string QO
        {
            get
            {
                return _qo;
            }

            set
            {
                _qo = value;
            }
        }

        public string QP
        {
            get
            {
                return _qp;
            }

            set
            {
                _qp = value;
            }
        }

        public string SO
        {
            get
            {
                return _so;
            }

            set
            {
                _so = value;
            }
        }

        public string SP
        {
            get
            {
                return _sp;
            }

            set
            {
                _sp = value;
            }
        }

        public string UO
        {
            get
            {
                return _uo;
            }

            set
            {
                _uo = value;
            }
        }

        public string UP
        {
            get
            {
                return _up;
            }

            set
            {
                _up = value;
            }
        }

        public string IO
        {
            get
            {
                return _io;
            }

            set
            {
                _io = value;
            }
        }

        public string IP
        {
            get
            {
                return _ip;
            }

            set
            {
                _ip = value;
            }
        }

        public string KO
        {
            get
            {
                return _ko;
            }

            set
            {
                _ko = value;
            }
        }

        public string Freq
        {
            get
            {
                return _freq;
            }

            set
            {
                _freq = value;
            }
        }

        public string SigmaUy
        {
            get
            {
                return _sigmaUy;
            }

            set
            {
                _sigmaUy = value;
            }
        }

        public string SigmaUyAB
        {
            get
            {
                return _sigmaUyAB;
            }

            set
            {
                _sigmaUyAB = value;
            }
        }

        public string SigmaUyBC
        {
            get
            {
                return _sigmaUyBC;
            }

            set
            {
                _sigmaUyBC = value;
            }
        }

        public string SigmaUyCA
        {
            get
            {
                return _sigmaUyCA;
            }

            set
            {
                _sigmaUyCA = value;
            }
        }
    }
}
