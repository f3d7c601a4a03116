/*
 * Round-trips the shipping and pushed-settings records through System.Text.Json to show that their
 * fields, their computed cost and their plain setting values survive.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using EvnoLia.RealTimeSupport.Core.Records;
using EvnoLia.RealTimeSupport.Enums;
using Toolbelt.Text.Json.Serialization;
using Xunit;

namespace EvnoLia.RealTimeSupport.Core.Tests;

public class RecordsTests
{
    [Fact]
    public void ShipSuccessTotalsItsPackagesAndSurvivesJson()
    {
        // The package costs are 2.5, none and 4, which total 6.5, so a null cost counts as
        // nothing.
        var success = new ShipSuccess(Guid.NewGuid(), 42, new ShipDetail("Carrier", "Ground", "S1", new[]
        {
            new PackageShipInfo(1, "Box", "P1", "D1", 2.5m),
            new PackageShipInfo(2, "Box", "P2", "D2", null),
            new PackageShipInfo(3, "Box", "P3", "D3", 4m),
        }));

        var back = JsonSerializer.Deserialize<ShipSuccess>(JsonSerializer.Serialize(success));

        Assert.Equal(6.5m, success.ShippingCost);
        Assert.Equal(success.CorrelationId, back.CorrelationId);
        Assert.Equal(42, back.OrderId);
        Assert.Equal(success.Detail.PackageShipInfos, back.Detail.PackageShipInfos);
        // The total is checked on the deserialized record as well, so it is still 6.5 after JSON.
        Assert.Equal(6.5m, back.ShippingCost);
    }

    [Fact]
    public void PushedSettingsCarryPlainValuesAndTheirUser()
    {
        // Without this converter, object values would read back as JsonElement; with it, 7 reads
        // as int and the names as string[].
        var options = new JsonSerializerOptions { Converters = { new IDictionaryStringObjectJsonConverter() } };
        var user = new ExternalUser(ExternalUserSystem.ActiveDirectory, "ann", "support", "Ann", "Lee");
        var pushed = new PushedSettings(Guid.NewGuid(), user, true, new Dictionary<string, object> { ["Volume"] = 7, ["Names"] = new[] { "a", "b" } });

        var back = JsonSerializer.Deserialize<PushedSettings>(JsonSerializer.Serialize(pushed, options), options);

        // The deserialized user compares equal to the original, so equality here is by value.
        Assert.Equal(user, back.RequestedBy);
        Assert.True(back.ForceApply);
        Assert.Equal(7, Assert.IsType<int>(back.Settings["Volume"]));
        Assert.Equal(new[] { "a", "b" }, Assert.IsType<string[]>(back.Settings["Names"]));
    }
}
