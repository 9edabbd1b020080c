/*
 * Bundles eight text values under one object, each property reading and writing only its own
 * backing field. Nothing converts or checks a value, so numbers and times keep whatever text form
 * the caller supplies, and each property is null until assigned.
 */
namespace Test.Models
{
    class cxema_1_class
    {
        /// <summary>
        /// The only field with a number suffix; cxema_2_class names its counterpart Time_Start_2.
        /// The two classes share no base type, so same-named members such as IA, Freq and SigmaUy
        /// are unrelated.
        /// </summary>
        private string _time_start_1;
        private string _ua;
        private string _ia;
        private string _pa;
        private string _qa;
        private string _sa;
        private string _freq;
        private string _sigmaUy;

        public string Time_Start_1
        {
            get
            {
                return _time_start_1;
            }

            set
            {
                _time_start_1 = value;
            }
        }

        public string UA
        {
            get
            {
                return _ua;
            }

            set
            {
                _ua = value;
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

        public string PA
        {
            get
            {
                return _pa;
            }

            set
            {
                _pa = value;
            }
        }

        public string QA
        {
            get
            {
                return _qa;
            }

            set
            {
                _qa = value;
            }
        }

        public string SA
        {
            get
            {
                return _sa;
            }

            set
            {
                _sa = value;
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
    }
}
