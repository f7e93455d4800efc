/*
 * checks the lookup service's lists against the seeded lookup rows: reading a whole list, an item
 * by id or by code, the fallback to program zero, and empty answers. Coverage codes come back as
 * plain objects, so their fields are read through dynamic.
 */
using CysaRio.Framework.Services;
using Xunit;

namespace CysaRio.AlmeLio.Tests
{
    public class LookupTests
    {
        private readonly ILookupService lookups = Portal.Locator.GetService<ILookupService>();

        [Fact]
        public void AnswersAListAndItsItemsByIdAndByCode()
        {
            Assert.Equal(new[] { "PIF", "MONTHLY" }, lookups.GetPaymentPlans(0).ConvertAll(X => (string)X.Code));
            Assert.Equal(6, lookups.GetPaymentPlan(2, 0).NumberOfPayments);
            Assert.Equal(1, lookups.GetPaymentPlan("PIF", 0).PaymentPlanListId);
            Assert.Equal("Collision", ((dynamic)lookups.GetCoverageCode("COLL", 1)).Description);
        }

        [Fact]
        public void AProgramWithoutRowsOfItsOwnGetsProgramZerosAndAnUnknownCodeIsNull()
        {
            // program 7 has no coverage codes of its own, so the service answers program zero's,
            // in this order.
            Assert.Equal(new[] { "BI", "PD" }, lookups.GetCoverageCodes(7).ConvertAll(X => (string)((dynamic)X).CoverageCode));
            // COLL exists under program 1 but not under program zero, so it answers null rather
            // than falling over to another program's row.
            Assert.Null(lookups.GetCoverageCode("COLL", 0));
        }

        [Fact]
        public void AListWithoutRowsForTheProgramOrItsDefaultOrAtAllIsEmpty()
        {
            Assert.Empty(lookups.GetViolationRuleProperties(7));
            Assert.Empty(lookups.GetISOBodyStyleMappings());
        }
    }
}
