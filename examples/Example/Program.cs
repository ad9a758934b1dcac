/*
 * Sets up a tracker for an app with a stub connector and tags for app name and version, prints
 * each dispatched package as indented JSON, then sends a session start, a page view, a user action
 * and an error in that order.
 */
using System;
using System.Collections.Generic;
using DorneRen.Core.Data.Enums;
using DorneRen.Core.Data.Models;
using DorneRen.Core.Data.Stubs;
using DorneRen.Core.Data.Trackers.Quantum;
using DorneRen.Core.Data.Trackers.Quantum.Enums;
using Newtonsoft.Json;

var context = new Context(new StubConnector());
context.SetTagValue(TagType.AppName, "Example");
context.SetTagValue(TagType.AppVersion, "1.0.0");

var tracker = new QuantumTracker(context);
// The handler is attached before any Track call, so every package from the calls below is printed.
tracker.Dispatched += (sender, e) => Console.WriteLine(JsonConvert.SerializeObject(e.Package, Formatting.Indented));

tracker.Track(new EventCase { Name = "startSession", EventType = EventType.StartSession }, "trace-1", new Dictionary<string, object>());
// The options dictionary carries the page name and app section for this page view.
tracker.SetPage(new EventCase { Name = "homePage", EventType = EventType.PageView }, "trace-2", PageStatus.Complete,
    new Dictionary<string, object> { { "currPageName", "home" }, { "currPageAppSection", "main" } });
tracker.Track(new EventCase { Name = "selectSettings", EventType = EventType.SelectAction }, "trace-3",
    new Dictionary<string, object> { { "msgTriggeredBy", "user" }, { "currPageElemUiName", "Settings" } });
tracker.SendError("E100", "Something went wrong");
