/*
 * Reads every public constant of ClientRequest by reflection. It then checks that there are nine,
 * that no two share a value and that each starts with a colon.
 */
using System.Linq;
using System.Reflection;
using TORTEZA.SysMessagingItems;
using Xunit;

namespace MailMigrationWizard.Tests
{
    public class ClientRequestTests
    {
        [Fact]
        public void CommandNamesAreDistinctAndBeginWithAColon()
        {
            // IsLiteral keeps only const fields, leaving out static readonly ones.
            string[] arrCommands = typeof(ClientRequest).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(objField => objField.IsLiteral)
                .Select(objField => (string)objField.GetRawConstantValue())
                .ToArray();

            Assert.Equal(9, arrCommands.Length);
            Assert.Equal(arrCommands.Length, arrCommands.Distinct().Count());
            Assert.All(arrCommands, strCommand => Assert.StartsWith(":", strCommand));
        }
    }
}
