/*
 * Command-line tool that reads a broadcast address from app settings, starts the bulb network,
 * waits 1.5 seconds, then acts on the parsed options in a fixed order: list, poll, then set
 * colors. Listing prints each bulb in Network.bulbs with its label, endpoint address, MAC and HSBK
 * values. Polling reruns Network.Inventory every 5 seconds while the network state stays
 * Initialized, so it holds up the later steps until that state changes. Setting looks up each
 * named bulb by address or label, works out hue, saturation, brightness and kelvin from the
 * options or the bulb's current values, and sends them with SetBulbValues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommandLine;
using CommandLine.Text;
using ZALBENO;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Drawing;

using log4net;

namespace LanbeDex
{
    class Program
    {
        public static readonly ILog Logger =
            LogManager.GetLogger(typeof(Program));

        public static string applicationDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public static List<ZALBENOBulb> devicelist = new List<ZALBENOBulb>();

        private static ZALBENONetwork Network = new ZALBENONetwork();

        static void Main(string[] args)
        {
            // Configures log4net from the application config file first, so the Logger output
            // below goes where that config says.
            log4net.Config.XmlConfigurator.Configure();

            // LoadSettings runs before Start so that BroadcastAddress is already set on the shared
            // Network when it starts.
            LoadSettings();
            Network.Start();
            // Network.bulbs is read right after this pause, so the list and set steps see only
            // what has arrived by then.
            Thread.Sleep(1500);

            var options = new Options();
            // ParseArguments fills options and returns false on bad input, in which case nothing
            // runs; the list, poll and set blocks are separate ifs, so more than one can run in a
            // single call.
            if (Parser.Default.ParseArguments(args, options))
            {
                if (options.List == true)
                {
                    Logger.Info("Discovering Zalbeno Bulbs..");

                    if (Network.bulbs.Count > 0)
                    {
                        Logger.Info("Found " + Network.bulbs.Count + " bulbs");
                        Logger.Info("------------------------------------------------");
                        foreach (var bulb in Network.bulbs)
                        {
                            Logger.Info(string.Format("Label: {0}", bulb.Label));
                            // The format starts at index 1, so the label passed as argument 0 is
                            // not repeated here; it was printed on the line before.
                            Logger.Info(string.Format("{1} - MAC: {2} - [ H:{3} S:{4} B:{5} K:{6} ]", bulb.Label, bulb.BulbEndpoint.Address, convertmac(bulb.BulbMac), bulb.Hue, bulb.Saturation, bulb.Brightness, bulb.Kelvin));
                            Logger.Info("---");
                        }
                    }
                    else
                    {
                        Logger.Error("No bulbs found on network.");

                    }
                }

                if (options.Poll == true)
                {
                    // Nothing inside this loop changes Network.State, so the set step below only
                    // runs once the state leaves Initialized.
                    while (Network.State == NetworkState.Initialized)
                    {
                        Console.Clear();
                        Logger.Info("Polling Zalbeno Bulbs..");
                        Logger.Info(DateTime.Now);
                        Network.Inventory();

                        if (Network.bulbs.Count > 0)
                        {
                            Logger.Info("Found " + Network.bulbs.Count + " bulbs");
                            Logger.Info("------------------------------------------------");
                            foreach (var bulb in Network.bulbs)
                            {
                                Logger.Info(string.Format("Label: {0}", bulb.Label));
                                Logger.Info(string.Format("{1} - MAC: {2} - [ H:{3} S:{4} B:{5} K:{6} ]", bulb.Label, bulb.BulbEndpoint.Address, convertmac(bulb.BulbMac), bulb.Hue, bulb.Saturation, bulb.Brightness, bulb.Kelvin));
                                Logger.Info("---");
                            }
                        }
                        else
                        {
                            Logger.Error("No bulbs found on network.");

                        }
                        Thread.Sleep(5000);
                    }
                }

                // Bulbs is null when -n is not given, so no bulb is changed.
                if (options.Bulbs != null)
                {
                    if (options.Bulbs.Count > 0)
                    {
                        foreach (string device in options.Bulbs)
                        {
                            ZALBENOBulb bulb = null;

                            // A value containing a dot is matched against the endpoint address's
                            // string form; anything else is matched against the label, with both
                            // sides lowered so 'Kitchen' finds a bulb labelled 'kitchen'. Find
                            // returns the first match or null.
                            if (device.Contains("."))
                            {
                                bulb = Network.bulbs.Find(x => x.BulbEndpoint.Address.ToString() == device.ToLower());
                            }
                            else
                            {
                                bulb = Network.bulbs.Find(x => x.Label.ToLower() == device.ToLower());
                            }

                            if (bulb != null)
                            {
                                ushort h, s, b;

                                // A colour name takes priority over RGB and over the separate hue,
                                // saturation and brightness options; kelvin is worked out
                                // afterwards for every branch.
                                if (options.Colour != null)
                                {
                                    // An unrecognised name gives a color whose components are all
                                    // zero, so hue, saturation and brightness all come out 0.
                                    var color = System.Drawing.Color.FromName(options.Colour);

                                    // GetHue returns 0–360 degrees and 182 scales it to about
                                    // 0–65520, e.g. 120 degrees gives 21840; GetSaturation and
                                    // GetBrightness return 0–1 and are scaled by 65535.
                                    h = Convert.ToUInt16(color.GetHue() * 182f);
                                    s = Convert.ToUInt16(color.GetSaturation() * 65535f);
                                    b = Convert.ToUInt16(color.GetBrightness() * 65535f);
                                }
                                else
                                {
                                    if (options.RGB != null)
                                    {
                                        // RGB is used only with exactly three comma-separated
                                        // parts; any other count falls back to the separate hue,
                                        // saturation and brightness options.
                                        if (options.RGB.Split(',').Count() == 3)
                                        {
                                            var argb = options.RGB.Split(',');
                                            // Convert.ToInt16 throws on non-numeric parts and
                                            // FromArgb throws for values outside 0–255.
                                            var color = System.Drawing.Color.FromArgb(Convert.ToInt16(argb[0]), Convert.ToInt16(argb[1]), Convert.ToInt16(argb[2]));
                                            h = Convert.ToUInt16(color.GetHue() * 182f);
                                            s = Convert.ToUInt16(color.GetSaturation() * 65535f);
                                            b = Convert.ToUInt16(color.GetBrightness() * 65535f);

                                        }
                                        else
                                        {
                                            // Each component left unset keeps the bulb's current
                                            // value, so '-h 100' alone changes only hue.
                                            h = (options.Hue == null)?bulb.Hue:Convert.ToUInt16(options.Hue);
                                            s = (options.Saturation == null) ? bulb.Saturation : Convert.ToUInt16(options.Saturation);
                                            // A percent sign turns brightness into a fraction of
                                            // 65535: '50%' gives 0.5 × 65535 = 32767.5, truncated
                                            // by the cast to 32767.
                                            if (options.Brightness != null && options.Brightness.Contains("%"))
                                            {
                                                options.Brightness = options.Brightness.Replace("%", "");
                                                double p = Convert.ToDouble(options.Brightness) / 100.0;
                                                b = (ushort)(65535 * p);
                                            }
                                            else
                                            {
                                                b = (options.Brightness == null) ? bulb.Brightness : Convert.ToUInt16(options.Brightness);
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // Same fallback as the branch for a wrong RGB part count.
                                        h = (options.Hue == null) ? bulb.Hue : Convert.ToUInt16(options.Hue);
                                        s = (options.Saturation == null) ? bulb.Saturation : Convert.ToUInt16(options.Saturation);
                                        if (options.Brightness != null && options.Brightness.Contains("%"))
                                        {
                                            options.Brightness = options.Brightness.Replace("%", "");
                                            double p = Convert.ToDouble(options.Brightness) / 100.0;
                                            b = (ushort)(65535 * p);
                                        }
                                        else
                                        {
                                            b = (options.Brightness == null) ? bulb.Brightness : Convert.ToUInt16(options.Brightness);
                                        }
                                    }
                                }


                                // Kelvin does not depend on which color source was used and keeps
                                // the bulb's value when -k is absent.
                                var k = (options.Kelvin == null) ? bulb.Kelvin : Convert.ToUInt16(options.Kelvin);

                                Logger.Info(string.Format("Setting '{0}' to [ H:{1} S:{2} B:{3} K:{4} ]..", device, h, s, b, k));

                                // Transition is 0 when -t is not given.
                                Network.SetBulbValues(h, s, b, k, options.Transition, bulb);
                            }
                            else
                            {
                                Logger.Error("Bulb '" + device + "' not found!");
                            }
                        }
                    }
                }


            }

        }

        private static void LoadSettings()
        {
            // IPAddress.Parse throws if the BroadcastAddress setting is missing or not a valid
            // address, which stops the program before the network starts.
            Network.BroadcastAddress = System.Net.IPAddress.Parse(System.Configuration.ConfigurationManager.AppSettings["BroadcastAddress"]);
        }


        private static string convertmac(byte[] mac)
        {
            // Formats the bytes as hyphen-separated uppercase hex pairs, e.g. {0x0A, 0xFF} gives
            // '0A-FF'.
            return BitConverter.ToString(mac);
        }

        
    }
}
