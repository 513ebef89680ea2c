using System.Collections.Generic;
using System.Linq;

namespace RalriTo
{
    /// <summary>
    /// Holds the code lists, providers, health summary types and referral purposes for the referral
    /// screens, filled from the server through the given session.
    /// </summary>
    public class ReferenceDataService
    {
        //create RPC session for communicate with VISTA
        private CIA_CSS.ICSS_Session session;


        private IList<ReferenceData> diagnosisCategory;
        public IList<ReferenceData> DiagnosisCategory
        {
            get { return diagnosisCategory; }
            set { diagnosisCategory = value; }
        }

        private IList<ReferenceData> procedureCategory;
        public IList<ReferenceData> ProcedureCategory
        {
            get { return procedureCategory; }
            set { procedureCategory = value; }
        }

        private IList<ReferenceData> purpose;
        public IList<ReferenceData> Purpose
        {
            get { return purpose; }
            set { purpose = value; }
        }

        private IList<ReferenceData> referralStatus;
        public IList<ReferenceData> ReferralStatus
        {
            get { return referralStatus; }
            set { referralStatus = value; }
        }

        private IList<ProviderModel> provider;
        public IList<ProviderModel> Providers
        {
            get { return provider; }
            set { provider = value; }
        }

        private List<HealthSummeryType> healthSummery;
        public List<HealthSummeryType> HealthSummeryTypes
        {
            get { return healthSummery; }
            set { healthSummery = value; }
        }


        private IList<PurposeOfReferralModel> referralPurpose;
        public IList<PurposeOfReferralModel> ReferralPurpose
        {
            get { return referralPurpose; }
            set { referralPurpose = value; }
        }



        public ReferenceDataService(CIA_CSS.ICSS_Session session)
        {
            this.session = session;
            // Lists start empty so they can be read or enumerated before LoadData runs.
            DiagnosisCategory = new List<ReferenceData>();
            ProcedureCategory = new List<ReferenceData>();
            Purpose = new List<ReferenceData>();
            Providers = new List<ProviderModel>();
            HealthSummeryTypes = new List<HealthSummeryType>();
            ReferralStatus = new List<ReferenceData>();
            ReferralPurpose = new List<PurposeOfReferralModel>();
        }

        /// <summary>
        /// Loads data from VISTA 
        /// </summary>
        public void LoadData()
        {
            // Load Reference data
            LoadReferenceData();
            //Load Provider data
            LoadProviders("1");
            //Load Health summery data
            LoadHealthSummeries();
            // Purposes load last. An exception from any earlier server call stops LoadData before
            // this line, leaving this list and any other unloaded list as they were.
            LoadReferralPurpose();
        }

        /// <summary>
        /// Each segment missing from the reference text comes back null and is loaded as an empty
        /// list, so the lists can still be enumerated.
        /// </summary>
        private void LoadReferenceData()
        {
            //Get reference bulletin from VISTA
            string referenceData = session.CallRPCStr("BMCRPC^BMC GET REFERENCE DATA",
                null);

            //Format reference data
            IList<ReferenceData> diagnosis;
            IList<ReferenceData> procedure;
            IList<ReferenceData> purpose;
            IList<ReferenceData> referralStatus;
            // Format already reports missing segments with a message box; their nulls become
            // empty lists here.
            ReferenceData.Format(referenceData, out diagnosis,
                                out procedure, out purpose, out referralStatus);

            //Load diagnosis IPD1
            DiagnosisCategory = diagnosis ?? new List<ReferenceData>();

            //Load procedure DPD
            ProcedureCategory = procedure ?? new List<ReferenceData>();

            //Load purpose RPR
            Purpose = purpose ?? new List<ReferenceData>();

            //Load referral status VST
            ReferralStatus = referralStatus ?? new List<ReferenceData>();
        }

        /// <summary>
        /// Referral purposes come from a separate server call. Only records with exactly three
        /// fields survive formatting.
        /// </summary>
        private void LoadReferralPurpose()
        {
            //Get reference bulletin from VISTA
            string referenceData = session.CallRPCStr("BMCRPC^BMC GET PURPOSE OF REF API",
                null);

            //Format referral purpose data
            ReferralPurpose = PurposeOfReferralModel.Format(referenceData);
        }

        /// <summary>
        /// Loads Provider data
        /// </summary>
        /// <param name="flg"></param>
        private void LoadProviders(string flg)
        {
            //Get reference bulletin from VISTA
            string referenceData = session.CallRPCText("BMCRPC^BMC GET USERS/PROVIDERS",
                null);

            //Format provider data
            Providers = ProviderModel.Format(referenceData);
        }


        //Load Health Summery Template
        private void LoadHealthSummeries()
        {
            //Get Health Summery From VISTA
            string healthSummery = session.CallRPCStr("BMCRPC^BMC HEALTH SUMMARY TYPE",
                null);

            //Format Data
            HealthSummeryTypes = HealthSummeryType.Format(healthSummery);
        }


    }
}
