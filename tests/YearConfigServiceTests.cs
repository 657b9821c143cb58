/*
 * Integration tests that run YearConfigService against the database named by the "con" connection
 * string, then read the YearConfig table through a separate MySqlConnector connection to check
 * what was stored. Config builds entries that differ only in code, year and value. The tests
 * expect batch inserts to be all-or-nothing, whether the service returns false or throws.
 */
using System.Collections.Generic;
using System.Configuration;
using MySqlConnector;
using Xunit;
namespace M_P_YEARCONFIG
{
    public class YearConfigServiceTests
    {
        private static string Stored(string configCode, string nYear)
        {
            using (MySqlConnection connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["con"].ConnectionString))
            {
                connection.Open();
                MySqlCommand command = new MySqlCommand("SELECT ConfignValues FROM YearConfig WHERE ConfigCode = @code AND NYear = @year", connection);
                command.Parameters.AddWithValue("@code", configCode);
                command.Parameters.AddWithValue("@year", nYear);
                // When no row matches, ExecuteScalar returns null, so Stored gives null, and the
                // rollback checks rely on that.
                return (string)command.ExecuteScalar();
            }
        }

        private static YearConfig Config(string configCode, string nYear, string confignValues)
        {
            return new YearConfig { ConfigCode = configCode, NYear = nYear, ConfigName = "名称", ConfignValues = confignValues };
        }

        [Fact]
        public void UpateChangesTheStoredValueOrFindsNoConfig()
        {
            YearConfigService service = new YearConfigService();
            Assert.True(service.AddSomeYearConfig(new List<YearConfig> { Config("U1", "2026", "old") }));

            Assert.True(service.Upate("U1", "2026", "新值"));
            Assert.Equal("新值", Stored("U1", "2026"));
            // No row exists for year 2025, so the update is expected to report false rather than
            // add one.
            Assert.False(service.Upate("U1", "2025", "x"));
        }

        [Fact]
        public void AddSomeYearConfigStoresAllOrNone()
        {
            YearConfigService service = new YearConfigService();
            Assert.True(service.AddSomeYearConfig(new List<YearConfig> { Config("A1", "2026", "1"), Config("A2", "2026", "2") }));
            Assert.Equal("1", Stored("A1", "2026"));
            Assert.Equal("2", Stored("A2", "2026"));

            // A1 for 2026 is already stored, so this batch is expected to fail and A3 to be rolled
            // back with it.
            Assert.False(service.AddSomeYearConfig(new List<YearConfig> { Config("A3", "2026", "3"), Config("A1", "2026", "9") }));
            Assert.Null(Stored("A3", "2026"));
            Assert.Equal("1", Stored("A1", "2026"));

            Assert.ThrowsAny<System.Exception>(() => service.AddSomeYearConfig(new List<YearConfig> { Config("A4", "2026", "4"), Config(new string('x', 51), "2026", "5") }));
            // Success here shows the throwing batch left no A4 row, since a repeat would fail as
            // A1 did above.
            Assert.True(service.AddSomeYearConfig(new List<YearConfig> { Config("A4", "2026", "4") }));
        }
    }
}
