// The start: does the SIMPL program's part and no more. Reads a config of instances (module class,
// instance name, parameters) and wires (output to input), creates the real module classes, sets
// their parameters, starts them, forwards each wired output change to its input, takes typed
// signal commands ("INSTANCE.SIGNAL[i] value") and reports every output change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using Crestron.Logos.SplusObjects;

namespace Host
{
    /// <summary>
    /// Everything is wired in the constructor: modules are created and initialized, their signals
    /// are indexed by name, and wires are resolved to input objects. Start then runs each module
    /// and applies the configured input literals. Command and Get work on the same name tables, so
    /// both can be used once construction has finished.
    /// </summary>
    public class HostProgram
    {
        /// <summary>
        /// One configured module. Module is the full type name looked up in the UserModules
        /// assembly, Name prefixes every signal name of the instance, and the Parameters keys are
        /// field names of that type.
        /// </summary>
        class Instance
        {
            public string Module { get; set; }
            public string Name { get; set; }
            public Dictionary<string, string> Parameters { get; set; } = new Dictionary<string, string>();
            /// <summary>Values that the program sets on inputs once started, as SIMPL literals.</summary>
            public Dictionary<string, string> Inputs { get; set; } = new Dictionary<string, string>();
        }

        /// <summary>
        /// From names an output and To an input, each as one element or a whole array; Expand
        /// resolves both while the wires are built.
        /// </summary>
        class Wire
        {
            public string From { get; set; }
            public string To { get; set; }
        }

        /// <summary>
        /// Read with case-insensitive property names, so JSON keys such as "instances" or "wires"
        /// bind to these lists.
        /// </summary>
        class Config
        {
            public List<Instance> Instances { get; set; } = new List<Instance>();
            public List<Wire> Wires { get; set; } = new List<Wire>();
        }

        readonly List<SplusObject> modules = new List<SplusObject>();
        readonly Dictionary<string, string> literals = new Dictionary<string, string>();
        /// <summary>
        /// Keys are "INSTANCE.FIELD" for single signals and "INSTANCE.FIELD[i]" with i from 1 for
        /// array elements, so "S1.PRVSOURCE_CMD[3]" is the third element of that array.
        /// </summary>
        readonly Dictionary<string, object> inputs = new Dictionary<string, object>();
        readonly Dictionary<string, object> outputs = new Dictionary<string, object>();
        /// <summary>
        /// Compared by reference, so each signal object maps back to its own name whatever its
        /// Equals does; OnOutput uses it to turn the object a module reports into a name.
        /// </summary>
        readonly Dictionary<object, string> outputNames = new Dictionary<object, string>(ReferenceEqualityComparer.Instance);
        /// <summary>
        /// One output may feed several inputs. A wire listed twice adds the same input twice, and
        /// that input is then set twice per change.
        /// </summary>
        readonly Dictionary<string, List<object>> wires = new Dictionary<string, List<object>>();

        /// <summary>Raised with "INSTANCE.SIGNAL[i]" and the new value on every output change.</summary>
        public event Action<string, string> OutputChanged;

        public HostProgram(string configPath)
        {
            var config = JsonSerializer.Deserialize<Config>(File.ReadAllText(configPath), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            var assembly = Assembly.Load("UserModules");
            foreach (var instance in config.Instances)
            {
                var type = assembly.GetType(instance.Module, true);
                // The reference ID is the 1-based position of the instance, so the first module
                // gets "1" and the third gets "3".
                var module = (SplusObject)Activator.CreateInstance(type, instance.Name, (modules.Count + 1).ToString(), CrestronStringEncoding.eEncodingASCII);
                // Both initializers run before the fields are read, because the signal objects are
                // created there; fields read earlier would be null, which AddSignal ignores.
                module.LogosSplusInitialize();
                module.LogosSimplSharpInitialize();
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    string name = instance.Name + "." + field.Name;
                    object value = field.GetValue(module);
                    // A field named in Parameters goes only to SetParameter and is not registered
                    // as a signal, whatever its type.
                    if (instance.Parameters.TryGetValue(field.Name, out string parameter))
                        SetParameter(value, parameter);
                    else if (value != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(InOutArray<>))
                    {
                        // InOutArray elements are read through its int indexer from 1 to Count,
                        // matching the 1-based names built here.
                        var item = value.GetType().GetProperty("Item", new[] { typeof(int) });
                        int count = (int)value.GetType().GetProperty("Count").GetValue(value);
                        for (int i = 1; i <= count; i++)
                            AddSignal(name + "[" + i + "]", item.GetValue(value, new object[] { i }));
                    }
                    else
                        AddSignal(name, value);
                }
                // Names are stored unchecked; a name that is not an input makes Start throw
                // KeyNotFoundException when it looks the literal up.
                foreach (var literal in instance.Inputs)
                    literals[instance.Name + "." + literal.Key] = literal.Value;
                // Attached before Start, so outputs that a module sets while starting are already
                // reported and forwarded.
                module.OutputChanged += (output, text) => OnOutput(outputNames[output], text);
                modules.Add(module);
            }
            foreach (var wire in config.Wires)
            {
                var from = Expand(wire.From, outputs);
                var to = Expand(wire.To, inputs);
                if (from.Count == 0 || to.Count == 0)
                    throw new InvalidDataException("Cannot wire " + wire.From + " to " + wire.To);
                // Example: "A.OUT" with 3 elements wired to "B.IN" with 2 links A.OUT[1] to
                // B.IN[1] and A.OUT[2] to B.IN[2]; A.OUT[3] stays unwired.
                for (int i = 0; i < Math.Min(from.Count, to.Count); i++)
                {
                    if (!wires.TryGetValue(from[i], out var targets))
                        wires[from[i]] = targets = new List<object>();
                    targets.Add(inputs[to[i]]);
                }
            }
        }

        /// <summary>
        /// ushort.Parse throws FormatException for text such as "abc" and OverflowException above
        /// 65535; parameter objects of any other type are left unchanged.
        /// </summary>
        static void SetParameter(object parameter, string value)
        {
            if (parameter is UShortParameter number)
                number.Value = ushort.Parse(value);
            else if (parameter is StringParameter text)
                text.Value = value;
        }

        void AddSignal(string name, object signal)
        {
            if (signal is DigitalInput || signal is AnalogInput || signal is StringInput)
                inputs[name] = signal;
            else if (signal is DigitalOutput || signal is AnalogOutput || signal is StringOutput)
            {
                outputs[name] = signal;
                outputNames[signal] = name;
            }
        }

        /// <summary>
        /// "A.SIG[3]" names one signal; "A.SIG" names a signal or every element of an array. Two
        /// arrays are wired element by element, as far as the shorter goes.
        /// </summary>
        static List<string> Expand(string name, Dictionary<string, object> signals)
        {
            // Indexed names are probed from 1 upward and the probe stops at the first missing
            // index. An empty result means nothing matched, which the constructor rejects.
            var names = new List<string>();
            if (signals.ContainsKey(name))
                names.Add(name);
            for (int i = 1; signals.ContainsKey(name + "[" + i + "]"); i++)
                names.Add(name + "[" + i + "]");
            return names;
        }

        public void Start()
        {
            foreach (var module in modules)
                module.Start();
            // Literals are applied after every module has started, in the dictionary's enumeration
            // order, and go through the same parsing as Command.
            foreach (var literal in literals)
                SetInput(inputs[literal.Key], literal.Value);
        }

        void OnOutput(string name, string value)
        {
            // Subscribers see the change before it is forwarded. A forwarded input can make
            // another module change an output, which re-enters this method before this loop goes
            // on.
            OutputChanged?.Invoke(name, value);
            if (wires.TryGetValue(name, out var targets))
                foreach (var input in targets)
                    SetInput(input, value);
        }

        /// <summary>
        /// Numbers are parsed as int and then cast, which wraps: "-1" becomes 65535 and "70000"
        /// becomes 4464. Anything neither digital nor analog is cast to StringInput, so any other
        /// object throws InvalidCastException.
        /// </summary>
        static void SetInput(object input, string value)
        {
            if (input is DigitalInput digital)
                digital.Set((ushort)int.Parse(value));
            else if (input is AnalogInput analog)
                analog.Set((ushort)int.Parse(value));
            else
                ((StringInput)input).Set(value);
        }

        /// <summary>Takes "INSTANCE.SIGNAL[i] value"; returns null when done, else what is wrong.</summary>
        public string Command(string line)
        {
            line = line.Trim();
            int space = line.IndexOf(' ');
            // Without a space the whole line is the name and the value is empty. An empty value
            // clears a string input but fails int.Parse on a digital or analog one, which gives
            // "Not a number: ".
            string name = space < 0 ? line : line.Substring(0, space);
            string value = space < 0 ? "" : line.Substring(space + 1);
            if (!inputs.TryGetValue(name, out object input))
                return "No input " + name;
            try
            {
                SetInput(input, value);
                return null;
            }
            catch (FormatException)
            {
                return "Not a number: " + value;
            }
            catch (OverflowException)
            {
                // Only text outside the int range, such as "3000000000", lands here; values inside
                // it but above 65535 wrap in SetInput instead.
                return "Out of range: " + value;
            }
        }

        /// <summary>The present value of an output.</summary>
        public string Get(string name)
        {
            // An unknown name throws KeyNotFoundException. String outputs fall through to their
            // ToString.
            object output = outputs[name];
            if (output is DigitalOutput digital)
                return digital.Value.ToString();
            if (output is AnalogOutput analog)
                return analog.Value.ToString();
            return output.ToString();
        }
    }
}
