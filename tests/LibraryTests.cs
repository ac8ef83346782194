/*
 * Checks how the library turns device frames into callbacks. Each test registers CallbackRegister
 * templates whose callbacks record (tag, response) pairs, then has the device send frames to the
 * program's link and reads what the callbacks received. Frame sends one value and then a value at
 * LibTest/end, whose callback is the sign that the frames before it were dispatched. Ready must
 * run before Frame, because it adds the end register and initializes the parsers. The last test
 * calls the static value and string helpers directly.
 */
using System.Collections.Concurrent;
using System.Linq;
using libAnalogway;
using libAnalogway.parser;
using Xunit;

namespace Tests
{
    /// <summary>The library's rules, on frames that the device stand-in sends to the program's link.</summary>
    [Collection("bench")]
    public class LibraryTests
    {
        readonly Bench bench;
        /// <summary>
        /// Callbacks run on the library's side while the test thread reads, so a concurrent queue
        /// holds their results; the tag says which callback fired.
        /// </summary>
        readonly ConcurrentQueue<(string Tag, ResponseStruct Resp)> calls = new ConcurrentQueue<(string, ResponseStruct)>();

        public LibraryTests(Bench bench)
        {
            this.bench = bench;
        }

        CallbackRegister.CallbackFunction Record(string tag)
        {
            // Each call of the returned callback appends one entry, so a frame that matches twice
            // shows up twice.
            return resp => calls.Enqueue((tag, resp));
        }

        /// <summary>Sets a value on the device, then waits until the frames have been dispatched.</summary>
        ResponseStruct[] Frame(string path, string json, string tag)
        {
            bench.Device.Set(path, json);
            // The end value goes out after the real one, and its callback is taken as the sign
            // that the earlier frame has been handled; the wait lasts up to 3 seconds.
            bench.Device.Set("LibTest/end", "0");
            Rig.Until(() => calls.Any(c => c.Tag == "end"), 3000);
            var seen = calls.Where(c => c.Tag == tag).Select(c => c.Resp).ToArray();
            // Clearing also drops the end entry, so the next call waits for a fresh one.
            calls.Clear();
            return seen;
        }

        void Ready(params CallbackRegister[] registers)
        {
            var end = new CallbackRegister { name = "end" };
            // The end template uses the no-register form, which matches only the exact path, as
            // the y cases below show.
            end.addParserTemplateNoRegister("\"LibTest/end\"");
            end.parserFn = Record("end");
            foreach (var register in registers.Append(end))
                AnalogwayInterface.addFunctionRegister(register);
            // Called once all registers, including the end one, have been added.
            AnalogwayInterface.intializeParsers();
        }

        [Fact]
        public void TemplatesMatchQuotedPathsOneSegmentAPlaceholder()
        {
            var first = new CallbackRegister { name = "first" };
            // Each template reports under the callback set right after it: x under "x", y under
            // "y".
            first.addParserTemplate("\"LibTest/@items/_?_VAL_!_/x\"");
            first.parserFn = Record("x");
            first.addParserTemplateNoRegister("\"LibTest/@items/_?_VAL_!_/y\"");
            first.parserFn = Record("y");
            // Followed directly by the next template, with no callback set in between, this one
            // never reports under "z".
            first.addParserTemplate("\"LibTest/unbound\"");
            first.addParserTemplate("\"LibTest/_?_VAL_!_/@items/_?_VAL_!_/z\"");
            first.parserFn = Record("z");
            var second = new CallbackRegister { name = "second" };
            // A second register with the same template also gets the frame, so duplicates do not
            // replace each other.
            second.addParserTemplate("\"LibTest/@items/_?_VAL_!_/x\"");
            second.parserFn = Record("x too");
            Ready(first, second);

            var x = Frame("LibTest/@items/IN_3/x", "\"label\"", "x");
            Assert.Single(x);
            // The placeholder captures one segment, IN_3, into dataElts, and value keeps the JSON
            // quotes of the string.
            Assert.Equal(new[] { "IN_3" }, x[0].dataElts);
            Assert.Equal(1, x[0].count);
            Assert.Equal("\"label\"", x[0].value);
            Assert.Contains("\"path\":\"LibTest/@items/IN_3/x\"", x[0].frame);
            Assert.Single(Frame("LibTest/@items/IN_3/x", "1", "x too"));
            // A template added with addParserTemplate also matches paths below it, here a property
            // of x.
            Assert.Single(Frame("LibTest/@items/IN_3/x/@props/label", "\"below\"", "x"));
            // Matching works per segment: xx is not x, a placeholder takes only one segment, and
            // the leading quote ties the template to the start of the path, so a prefixed path
            // fails.
            Assert.Empty(Frame("LibTest/@items/IN_3/xx", "1", "x"));
            Assert.Empty(Frame("LibTest/@items/a/b/x", "1", "x"));
            Assert.Empty(Frame("Other/LibTest/@items/IN_3/x", "1", "x"));

            Assert.Single(Frame("LibTest/@items/2/y", "{\"a\":1}", "y"));
            // The no-register form matches only the path itself, not a property below it.
            Assert.Empty(Frame("LibTest/@items/2/y/@props/a", "1", "y"));
            Assert.Empty(Frame("LibTest/unbound", "1", "z"));

            var z = Frame("LibTest/S1/@items/7/z", "{\"a\":1}", "z");
            Assert.Equal(new[] { "S1", "7" }, z.Single().dataElts);
            Assert.Equal(2, z.Single().count);
            // Two placeholders fill dataElts in path order, and isValueAnObject reports 1 for a
            // JSON object value.
            Assert.Equal(1, z.Single().isValueAnObject());
        }

        [Fact]
        public void AFrameSplitAcrossTwoReadsIsOneFrame()
        {
            var split = new CallbackRegister { name = "split" };
            split.addParserTemplateNoRegister("\"LibTest/split\"");
            split.parserFn = Record("split");
            Ready(split);

            // One newline-terminated JSON line is sent as two chunks, split inside the "path" key;
            // the library must join them before parsing.
            bench.Device.Broadcast("{\"op\":\"replace\",\"pa", "th\":\"LibTest/split\",\"value\":42}\n");
            // The frame on another path only serves to wait for dispatch; the split frame's entry
            // is read from the queue together with it.
            var seen = Frame("LibTest/other", "0", "split");
            Assert.Equal("42", seen.Single().value);
        }

        [Fact]
        public void ValueHelpersIgnoreQuotes()
        {
            Assert.Equal(1, AnalogwayInterface.isValueTrue("true"));
            // isValueTrue gives 1 for true with or without quotes, and 0 for other text such as
            // "NONE".
            Assert.Equal(1, AnalogwayInterface.isValueTrue("\"true\""));
            Assert.Equal(0, AnalogwayInterface.isValueTrue("false"));
            Assert.Equal(0, AnalogwayInterface.isValueTrue("\"NONE\""));
            Assert.Equal(1, AnalogwayInterface.isValueFalse("\"false\""));
            Assert.Equal(0, AnalogwayInterface.isValueFalse("true"));
            Assert.Equal("Camera 1", AnalogwayInterface.extractValueString("\"Camera 1\""));
            Assert.Equal("1920", AnalogwayInterface.extractValueString("1920"));
            // For an object, extractValueString returns its leaf values in order, joined by
            // commas.
            Assert.Equal("LIVE_3,LIVE_2,false", AnalogwayInterface.extractValueString("{\"@props\":{\"inputNum\":\"LIVE_3\"},\"status\":{\"@props\":{\"inputNum\":\"LIVE_2\",\"isBackupActive\":false}}}"));
            Assert.Equal(-12, AnalogwayInterface.getSignedValueFromString("-12"));
            Assert.Equal(7, AnalogwayInterface.getSignedValueFromString("\"7\""));
            // Text that is not a number gives 0.
            Assert.Equal(0, AnalogwayInterface.getSignedValueFromString("\"NONE\""));
            // Both cases fit the first value minus half the second: 580 − 960/2 = 100 and 100 −
            // 400/2 = −100.
            Assert.Equal(100, AnalogwayInterface.calculatePos(580, 960));
            Assert.Equal(-100, AnalogwayInterface.calculatePos(100, 400));

            var parts = new ResponseStruct();
            StringHelper.splitData("INPUT_3_CHANNEL_5", "_", ref parts);
            // The split gives four parts, counted from index 0, so getElt(3) is the last one, "5".
            Assert.Equal(4, parts.count);
            Assert.Equal("5", parts.getElt(3));
            StringHelper.extractStringArrayFromValue("[\"S1\",\"A2\"]", ref parts);
            Assert.Equal(new[] { "S1", "A2" }, parts.dataElts);
            // The same struct is reused; a plain string that is not an array leaves count at 0.
            StringHelper.extractStringArrayFromValue("\"S1\"", ref parts);
            Assert.Equal(0, parts.count);
        }
    }
}
