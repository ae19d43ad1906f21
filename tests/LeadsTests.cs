/*
 * Exercises the Obsalin types with xUnit. The facts cover default settings, a session's lists and
 * its SetData swap, reading OLX user JSON through Newtonsoft.Json, and the settings dialog's OK
 * and Cancel paths. Each fact builds its own objects, so no state passes between them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Xunit;

public class LeadsTests
{
    [Fact]
    public void NewSettingsHoldThePlainDefaults()
    {
        var cfg = new AppSettings();
        Assert.Equal("", cfg.Username);
        Assert.Equal("", cfg.Password);
        Assert.False(cfg.IsSaveOnlyHasPhone);
        // Packs the six interval bounds as list, next-page and detail min/max pairs, so one
        // comparison checks them all against 1 and 5.
        Assert.Equal(new[] { 1, 5, 1, 5, 1, 5 }, new[] { cfg.IntervalListMin, cfg.IntervalListMax,
            cfg.IntervalNextPageMin, cfg.IntervalNextPageMax, cfg.IntervalDetailMin, cfg.IntervalDetailMax });
    }

    [Fact]
    public void SessionStartsEmptyAndSetDataTakesTheCallersLists()
    {
        var cfg = new AppSettings();
        var session = new AppSession("c", "n", cfg);
        Assert.Same(cfg, session.Cfg);
        session.Targets.Add(new LeadTarget());
        session.Results.Add(new Lead());
        session.Logs.Add(new Log());
        session.ListIds.Add("1");
        session.ListIdsStr.Add("1");
        // Adding an item to every list still leaves all three counters at zero.
        Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });

        // LastUpdate is read before SetData so the later check can require that it does not go
        // backward.
        var before = session.LastUpdate;
        var results = new List<Lead>();
        var logs = new List<Log>();
        session.SetData(results, logs);
        // Assert.Same checks reference identity, so SetData must keep the caller's list objects
        // and not copies.
        Assert.Same(results, session.Results);
        Assert.Same(logs, session.Logs);
        Assert.Equal(DateTimeKind.Utc, session.LastUpdate.Kind);
        Assert.True(session.LastUpdate >= before);
    }

    [Fact]
    public void OlxUserJsonReadsIntoTheModel()
    {
        // The user sits under a top-level data key, which is why the result is read through .data.
        var json = "{\"data\":{\"id\":42,\"name\":\"Ana\",\"phone\":\"600111222\",\"has_phone\":true,\"is_business\":false," +
            "\"images\":[{\"url\":\"a\"},{\"url\":\"b\"}],\"showroom_address\":{\"city\":\"Madrid\"},\"locations\":[{\"city\":\"Madrid\"}]}}";
        var user = JsonConvert.DeserializeObject<OlxUser>(json).data;
        Assert.Equal(42, user.id);
        Assert.Equal("Ana", user.name);
        Assert.Equal("600111222", user.phone);
        Assert.True(user.has_phone);
        Assert.False(user.is_business);
        Assert.Equal(2, user.images.Length);
        Assert.NotNull(user.showroom_address);
    }

    [Fact]
    public void SettingDialogShowsAndClosesWithOkOrCancel()
    {
        foreach (var answer in new[] { DialogResult.OK, DialogResult.Cancel })
        {
            using (var form = new FrmEvisosEsSetting())
            {
                var shown = false;
                // The handler runs once the modal loop has shown the form, so the click happens
                // inside ShowDialog and does not block the test.
                form.Shown += (s, e) =>
                {
                    shown = form.Visible;
                    var button = answer == DialogResult.OK ? form.AcceptButton : form.CancelButton;
                    button.PerformClick();
                    if (form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Abort; // fail, not hang
                };
                Assert.Equal(answer, form.ShowDialog());
                Assert.True(shown);
            }
        }
    }
}
