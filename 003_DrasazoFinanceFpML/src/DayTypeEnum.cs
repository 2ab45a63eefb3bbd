/*
 * Four kinds of day: business, calendar, currency business and exchange business.
 */
namespace Drasazo.Finance.FpML
{
    public enum DayTypeEnum
    {
        Business,
        Calendar,
        CurrencyBusiness,
        ExchangeBusiness
    }
}
