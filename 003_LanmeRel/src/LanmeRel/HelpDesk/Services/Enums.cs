/*
 * Numbered kinds of contract and contact. ContactType skips 4 to 6, so its values are not
 * contiguous and cannot serve as array indexes.
 */
namespace LanmeRel.HelpDesk.Services
{
    public enum ContractType
    {
        ServiceAgreement = 1,
        ContractForWork = 2,
        Order = 3,
        WrittenAgreement = 4,
        Reclamation = 5,
        UserDefined = 6
    }

    public enum ContactType
    {
        Email = 1,
        Sms = 2,
        Alarm = 3,
        Web = 7,
        Phone = 8,
        Fax = 9,
        PersonalVisit = 10,
        Mail = 11,
        UserDefined = 12
    }
}
