// Stand-in for Dlubal.RFEM5.dll, the COM interface library that ships with RFEM 5.
// RFEM 5 is a whole Windows program and is not rebuilt: this holds only the types and
// members that Form1 calls, and nothing implements them. On Windows with RFEM 5,
// reference RFEM 5's Dlubal.RFEM5.dll instead.
namespace Dlubal.RFEM5
{
    public enum ItemAt
    {
        AtNo
    }

    public struct MemberEffectiveLengths
    {
        public int No;
        public bool CheckBucklingLoad;
        public bool Enabled;
        public double FactorU;
        public double FactorV;
        public double FactorY;
        public double FactorZ;
    }

    public interface IApplication
    {
        void LockLicense();
        void UnlockLicense();
        IModel GetActiveModel();
    }

    public interface IModel
    {
        IModelData2 GetModelData();
    }

    public interface IModelData2
    {
        IMember GetMember(int no, ItemAt itemAt);
        void PrepareModification();
        void FinishModification(bool update);
    }

    public interface IMember
    {
        MemberEffectiveLengths GetEffectiveLengths();
        void SetEffectiveLengths(ref MemberEffectiveLengths data);
    }
}
