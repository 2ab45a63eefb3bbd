using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Drasazo.Finance.FpML;
using Xunit;

namespace draterex.FpMLPowerStation.Tests
{
    /// <summary>Shared helpers: data paths, in-memory edits of the lib-* documents, and the model paths the tests read.</summary>
    internal static class Lib
    {
        public const string Ns = "http://www.fpml.org/2005/FpML-4-2";

        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        public static XmlDocument Xml(string name)
        {
            XmlDocument x = new XmlDocument();
            x.Load(Data(name));
            return x;
        }

        /// <summary>Selects one node; path steps use the prefix f: for the FpML namespace.</summary>
        public static XmlElement Node(XmlDocument x, string path)
        {
            XmlNamespaceManager ns = new XmlNamespaceManager(x.NameTable);
            ns.AddNamespace("f", Ns);
            XmlElement e = (XmlElement)x.SelectSingleNode(path, ns);
            Assert.NotNull(e);
            return e;
        }

        /// <summary>Adds an FpML element with text in front of the given sibling.</summary>
        public static void InsertBefore(XmlElement sibling, string name, string text)
        {
            XmlElement e = sibling.OwnerDocument.CreateElement(name, Ns);
            e.InnerText = text;
            sibling.ParentNode.InsertBefore(e, sibling);
        }

        public static DataDocument DataDoc(FpMLDocument doc)
        {
            return Assert.IsType<DataDocument>(doc.d.document);
        }

        public static Swap Swap(Trade t)
        {
            Assert.Equal("swap", t.product.choice.tagName);
            return t.product.swap;
        }

        public static string Href(FpMLElementBase e)
        {
            return e.GetAttribute("href").innerText;
        }
    }

    /// <summary>
    /// Subscribes to the three events of the shared static rules object and records what arrives;
    /// Dispose (a finally block through using) takes the handlers off again.
    /// </summary>
    internal sealed class RuleLog : IDisposable
    {
        public readonly List<string> ParseErrors = new List<string>();
        public readonly List<KeyValuePair<string, string>> Errors = new List<KeyValuePair<string, string>>();
        public readonly List<KeyValuePair<string, string>> Oks = new List<KeyValuePair<string, string>>();

        private readonly FpMLValidationRules.ParseErrorHandler parse;
        private readonly FpMLValidationRules.ValidationErrHandler err;
        private readonly FpMLValidationRules.ValidationOkHandler ok;

        public RuleLog()
        {
            parse = (b, e) => ParseErrors.Add(e.errMessage);
            err = (b, e) => Errors.Add(new KeyValuePair<string, string>(e.rule.ruleId, e.reason));
            ok = (b, e) => Oks.Add(new KeyValuePair<string, string>(e.rule.ruleId, e.reason));
            FpMLDocument.rules.OnParseError += parse;
            FpMLDocument.rules.OnValidationErr += err;
            FpMLDocument.rules.OnValidationOk += ok;
        }

        public IEnumerable<string> ErrorsOf(string rule)
        {
            return Errors.Where(p => p.Key == rule).Select(p => p.Value);
        }

        public IEnumerable<string> OksOf(string rule)
        {
            return Oks.Where(p => p.Key == rule).Select(p => p.Value);
        }

        public string ErrorText()
        {
            return string.Join("\n", Errors.Select(p => p.Key + ": " + p.Value));
        }

        public void Dispose()
        {
            FpMLDocument.rules.OnParseError -= parse;
            FpMLDocument.rules.OnValidationErr -= err;
            FpMLDocument.rules.OnValidationOk -= ok;
        }
    }

    // Job 1: open a document into its object tree.
    public class LibraryOpenTests
    {
        [Fact]
        public void OpenFileReadsTheSwapTradeAndItsParties()
        {
            using (RuleLog log = new RuleLog())
            {
                FpMLDocument doc = new FpMLDocument(Lib.Data("lib-irs.xml"));

                Assert.Empty(log.ParseErrors);
                Assert.Equal("DataDocument", doc.d.docType);
                DataDocument data = Lib.DataDoc(doc);
                Assert.Equal(1, data.trades.Count);
                Trade trade = data.trades[0];
                Assert.Equal("2020-01-13", trade.tradeHeader.tradeDate.innerText);
                Swap swap = Lib.Swap(trade);
                Assert.Equal(2, swap.swapStreams.Count);
                InterestRateStream floating = swap.swapStreams[0];
                Assert.Equal("partyA", Lib.Href(floating.payerPartyReference));
                Assert.Equal("partyB", Lib.Href(floating.receiverPartyReference));
                Assert.Equal("GBP-LIBOR-BBA", floating.calculationPeriodAmount.calculation.floatingRateCalculation.floatingRateIndex.innerText);
                Assert.Equal("GBP", floating.calculationPeriodAmount.calculation.notionalSchedule.notionalStepSchedule.currency.innerText);
                Assert.Equal("0.015", swap.swapStreams[1].calculationPeriodAmount.calculation.fixedRateSchedule.initialValue.innerText);
                Assert.Equal(new[] { "partyA", "partyB" },
                    Enumerable.Range(0, data.parties.Count).Select(i => data.parties[i].GetAttribute("id").innerText));
            }
        }

        [Fact]
        public void XsiTypePicksTheMessageTypeAndItsHeader()
        {
            using (RuleLog log = new RuleLog())
            {
                FpMLDocument doc = new FpMLDocument(Lib.Data("lib-request-trade-confirmation.xml"));

                Assert.Empty(log.ParseErrors);
                Assert.Equal("RequestTradeConfirmation", doc.d.docType);
                RequestTradeConfirmation msg = Assert.IsType<RequestTradeConfirmation>(doc.d.document);
                // The header registered for parsing is the one declared on Message.
                Assert.Equal("MSG-7", ((Message)msg).header.messageId.innerText);
                Assert.Equal("USD", Lib.Swap(msg.trade).swapStreams[0].calculationPeriodAmount.calculation.notionalSchedule.notionalStepSchedule.currency.innerText);
                Assert.Equal(2, msg.parties.Count);
            }
        }

        [Fact]
        public void UnknownNodeAndUnknownDocumentTypeRaiseParseError()
        {
            using (RuleLog log = new RuleLog())
            {
                XmlDocument x = Lib.Xml("lib-irs.xml");
                Lib.InsertBefore(Lib.Node(x, "/f:FpML/f:trade/f:swap"), "noSuchElement", "x");
                FpMLDocument doc = new FpMLDocument(x);

                Assert.Equal(new[] { "No matching tag:noSuchElement" }, log.ParseErrors);
                // Everything around the stray node is still read.
                Assert.Equal(2, Lib.Swap(Lib.DataDoc(doc).trades[0]).swapStreams.Count);

                log.ParseErrors.Clear();
                x = Lib.Xml("lib-irs.xml");
                x.DocumentElement.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "NoSuchDocument");
                doc = new FpMLDocument(x);

                Assert.Equal(new[] { "No matching document type: NoSuchDocument" }, log.ParseErrors);
                Assert.IsType<DataDocument>(doc.d.document);
            }
        }

        [Fact]
        public void OpenFileOfAMissingFileReturnsFalseAndKeepsTheDocument()
        {
            FpMLDocument doc = new FpMLDocument();
            FpMLDoc before = doc.d;

            Assert.False(doc.OpenFile(Lib.Data("lib-no-such-file.xml")));
            Assert.Same(before, doc.d);
        }

        [Fact]
        public void ParsedCopiesCompareEqualAndNoNodeEqualsNull()
        {
            using (new RuleLog())
            {
                Trade first = Lib.DataDoc(new FpMLDocument(Lib.Data("lib-irs.xml"))).trades[0];
                Trade second = Lib.DataDoc(new FpMLDocument(Lib.Data("lib-irs.xml"))).trades[0];
                XmlDocument x = Lib.Xml("lib-irs.xml");
                Lib.Node(x, "//f:tradeHeader/f:tradeDate").InnerText = "2020-01-14";
                Trade other = Lib.DataDoc(new FpMLDocument(x)).trades[0];

                // The business centres sit in a list inside a choice, a collection within a collection.
                Assert.True(first == second);
                Assert.False(first != second);
                Assert.False(first == other);

                FpMLElements streams = Lib.Swap(first).swapStreams;
                FpMLCollectionBase collection = streams;
                Assert.False(first == null);
                Assert.True(first != null);
                Assert.False(streams == null);
                Assert.True(streams != null);
                Assert.False(collection == null);
                Assert.True(collection != null);
                Assert.False(first.attributes == null);
                Assert.True(first.attributes != null);
            }
        }

        [Fact]
        public void SelectElementsStartsWhereThePatternSays()
        {
            using (RuleLog log = new RuleLog())
            {
                FpMLDocument doc = new FpMLDocument(Lib.Data("lib-irs.xml"));
                CalculationPeriodDates dates = Lib.Swap(Lib.DataDoc(doc).trades[0]).swapStreams[0].calculationPeriodDates;

                Assert.Equal(new[] { "floatCalcDates" },
                    dates.calculationPeriodDatesAdjustments.SelectElements("../@id").Cast<FpMLAttribute>().Select(a => a.innerText));
                Assert.Equal(new[] { "DataDocument" },
                    dates.SelectElements("/@xsi:type").Cast<FpMLAttribute>().Select(a => a.innerText));

                // An element outside any document finds nothing from the root, and its rule says so.
                Reference reference = new Reference("businessCentersReference");
                reference.GetAttribute("href").innerText = "centres";
                reference.hasData = true;
                Assert.Empty(reference.SelectElements("//businessCenters/@id"));
                reference.Validate();
                Assert.Single(log.ErrorsOf("ird-26"));
            }
        }

        [Fact]
        public void MathTextIsReadAsTheValueOnce()
        {
            using (RuleLog log = new RuleLog())
            {
                XmlDocument x = new XmlDocument();
                x.LoadXml("<formula xmlns='" + Lib.Ns + "'><math>x &lt; 2</math></formula>");
                Formula formula = new Formula();
                formula.ParseXml(x.DocumentElement);

                Assert.Empty(log.ParseErrors);
                Assert.Equal("x < 2", formula.math.innerText);
                Assert.Empty(formula.math.elements);
                x.LoadXml(formula.ToXml());
                Assert.Equal("x < 2", x.DocumentElement.InnerText);
            }
        }

        [Fact]
        public void ValuesConvertFromTheirText()
        {
            using (RuleLog log = new RuleLog())
            {
                FpMLInt multiplier = new FpMLInt("multiplier");
                multiplier.innerText = "40000";
                Assert.Equal(40000, (int)multiplier);
                Assert.Equal("-80000", (multiplier * -2).innerText);

                FpMLDate tradeDate = new FpMLDate("tradeDate");
                tradeDate.v = new DateTime(2020, 1, 15);
                FpMLDate effectiveDate = new FpMLDate("effectiveDate");
                effectiveDate.v = new DateTime(2020, 2, 1);
                Assert.Equal(new DateTime(2020, 1, 15), (DateTime)tradeDate);
                Assert.True(tradeDate < effectiveDate);
                Assert.Empty(log.Errors);
            }
        }
    }

    // Job 2: validation rules and their events.
    public class LibraryValidateTests
    {
        [Fact]
        public void CleanDocumentValidatesAndReportsOnlyPasses()
        {
            using (RuleLog log = new RuleLog())
            {
                FpMLDocument doc = new FpMLDocument(Lib.Data("lib-irs.xml"));

                Assert.True(doc.Validate(), log.ErrorText());
                Assert.Empty(log.Errors);
                Assert.Contains("buyerPartyReference/@href = party/@id (partyA)", log.OksOf("shared-12"));
                Assert.Contains("sellerPartyReference/@href = party/@id (partyB)", log.OksOf("shared-13"));
                Assert.Contains("calculationAgentPartyReference/@href = party/@id (partyA)", log.OksOf("shared-14"));
            }
        }

        [Fact]
        public void PartyReferencesThatNameNoPartyFailShared12To14()
        {
            using (RuleLog log = new RuleLog())
            {
                XmlDocument x = Lib.Xml("lib-irs.xml");
                Lib.Node(x, "//f:cancelableProvision/f:buyerPartyReference").SetAttribute("href", "nobody");
                Lib.Node(x, "//f:cancelableProvision/f:sellerPartyReference").SetAttribute("href", "noone");
                Lib.Node(x, "//f:calculationAgent/f:calculationAgentPartyReference").SetAttribute("href", "ghost");
                FpMLDocument doc = new FpMLDocument(x);

                Assert.False(doc.Validate());
                Assert.Equal(new[] { "buyerPartyReference/@href (nobody) is not found in any party/@id or tradeSide/@id" }, log.ErrorsOf("shared-12"));
                Assert.Equal(new[] { "sellerPartyReference/@href (noone) is not found in any party/@id or tradeSide/@id" }, log.ErrorsOf("shared-13"));
                Assert.Equal(new[] { "calculationAgentPartyReference/@href (ghost) is not found in any party/@id or tradeSide/@id" }, log.ErrorsOf("shared-14"));
                Assert.Equal(3, log.Errors.Count);
            }
        }
    }

    // Job 3: write the document back.
    public class LibraryWriteTests
    {
        [Fact]
        public void ToXmlOpensAgainToTheSameDocument()
        {
            using (RuleLog log = new RuleLog())
            {
                FpMLDocument doc = new FpMLDocument(Lib.Data("lib-irs.xml"));
                string xml = doc.ToXml();

                XmlDocument x = new XmlDocument();
                x.LoadXml(xml);
                Assert.Equal(Lib.Ns, x.DocumentElement.NamespaceURI);
                FpMLDocument again = new FpMLDocument(x);

                Assert.Empty(log.ParseErrors);
                Assert.Equal("DataDocument", again.d.docType);
                Swap swap = Lib.Swap(Lib.DataDoc(again).trades[0]);
                Assert.Equal("floatCalcDates", swap.swapStreams[0].calculationPeriodDates.GetAttribute("id").innerText);
                Assert.Equal("GBLO", ((BusinessCenter)swap.swapStreams[0].calculationPeriodDates.calculationPeriodDatesAdjustments.choiceBusinessCenter.businessCenters[0]).innerText);
                Assert.Equal(doc.d.ToXml(), again.d.ToXml());
            }
        }

        [Fact]
        public void SaveFileDropsTheReplaceListEscapesValuesAndOpensAgain()
        {
            string file = Path.Combine(Path.GetTempPath(), "lib-save-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (RuleLog log = new RuleLog())
                {
                    // Values with "&" are escaped on the way out, in text and in attributes.
                    XmlDocument x = Lib.Xml("lib-irs.xml");
                    XmlElement id = Lib.Node(x, "//f:partyTradeIdentifier/f:tradeId");
                    id.SetAttribute("tradeIdScheme", "http://www.partya.com/trade-id?desk=a&b");
                    id.InnerText = "IRS-001&2";
                    FpMLDocument doc = new FpMLDocument(x);
                    Party partyA = Lib.DataDoc(doc).parties[0];
                    partyA.partyName.innerText = "[required]Smith & Sons";

                    Assert.True(doc.SaveFile(file, new[] { "[required]", "[empty]" }));

                    FpMLDocument again = new FpMLDocument(file);
                    Assert.Empty(log.ParseErrors);
                    DataDocument data = Lib.DataDoc(again);
                    Assert.Equal("Smith & Sons", data.parties[0].partyName.innerText);
                    XmlElement tradeId = Lib.Node(again, "//f:partyTradeIdentifier/f:tradeId");
                    Assert.Equal("IRS-001&2", tradeId.InnerText);
                    Assert.Equal("http://www.partya.com/trade-id?desk=a&b", tradeId.GetAttribute("tradeIdScheme"));
                    Assert.Equal(2, Lib.Swap(data.trades[0]).swapStreams.Count);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ChoosingAnotherAlternativeWritesOnlyThatOne()
        {
            using (new RuleLog())
            {
                FpMLDocument doc = new FpMLDocument(Lib.Data("lib-irs.xml"));
                Trade trade = Lib.DataDoc(doc).trades[0];

                trade.product.Choose(trade.product.fra);
                string xml = doc.ToXml();

                Assert.Contains("<fra>", xml);
                Assert.DoesNotContain("<swap>", xml);
                Assert.DoesNotContain("swapStream", xml);
            }
        }

        [Fact]
        public void TheHeaderAMessageDeclaresIsTheOneWritten()
        {
            using (RuleLog log = new RuleLog())
            {
                FpMLDocument doc = new FpMLDocument();
                doc.d = new FpMLDoc("AllocationCreated");
                doc.d.ClearData("[required]");
                AllocationCreated created = Assert.IsType<AllocationCreated>(doc.d.document);
                // A required date-time takes a whole date-time as its default.
                created.header.ClearData("2020-01-13T09:00:00Z");
                created.header.messageId.innerText = "MSG-9";

                XmlDocument x = new XmlDocument();
                x.LoadXml(doc.ToXml());
                Assert.Equal("MSG-9", Lib.Node(x, "/f:FpML/f:header/f:messageId").InnerText);
                Assert.Equal("2020-01-13T09:00:00Z", Lib.Node(x, "/f:FpML/f:header/f:creationTimestamp").InnerText);

                doc = new FpMLDocument(Lib.Data("lib-request-trade-confirmation.xml"));
                RequestTradeConfirmation request = Assert.IsType<RequestTradeConfirmation>(doc.d.document);
                Assert.Equal("MSG-7", request.header.messageId.innerText);
                request.header.messageId.innerText = "MSG-8";

                x.LoadXml(doc.ToXml());
                Assert.Equal("MSG-8", Lib.Node(x, "/f:FpML/f:header/f:messageId").InnerText);

                doc.d = new FpMLDoc("TradeAffirmed");
                doc.d.ClearData("[required]");
                Assert.IsType<TradeAffirmed>(doc.d.document).header.messageId.innerText = "MSG-10";
                x.LoadXml(doc.ToXml());
                Assert.Equal("MSG-10", Lib.Node(x, "/f:FpML/f:header/f:messageId").InnerText);
                Assert.Empty(log.ParseErrors);
            }
        }

        [Fact]
        public void DatesTimesHrefsAndValuesAreWrittenInXmlForm()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Dates and times do not follow the machine's calendar or time separator.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
                DateTime when = new DateTime(2020, 1, 13, 9, 5, 0);
                FpMLDate date = new FpMLDate("tradeDate");
                date.v = when;
                FpMLDateTime stamp = new FpMLDateTime("creationTimestamp");
                stamp.v = when;
                Assert.Equal("2020-01-13", date.innerText);
                Assert.Equal("2020-01-13T09:05:00", stamp.innerText);
                Assert.Equal("<tradeDate>2020-01-13</tradeDate>" + Environment.NewLine, FpMLBase.DateToXml("tradeDate", when));
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fi-FI");
                Assert.Equal("<hourMinuteTime>09:05:00</hourMinuteTime>" + Environment.NewLine, FpMLBase.TimeToXml("hourMinuteTime", when));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal("<partyReference href=\"partyA\"/>" + Environment.NewLine, FpMLBase.HrefToXml("partyReference", "partyA"));
            Assert.Equal("<partyName>Smith &amp; Sons</partyName>" + Environment.NewLine, FpMLBase.ValueToXml("partyName", "Smith & Sons"));
        }
    }

    // Job 4: the HTML term sheet.
    public class LibraryRenderTests
    {
        [Fact]
        public void ToHTMLShowsTagsValuesAndPartyLinks()
        {
            using (new RuleLog())
            {
                string html = new FpMLDocument(Lib.Data("lib-irs.xml")).ToHTML();

                Assert.StartsWith("<table>", html);
                Assert.EndsWith("</table>", html);
                Assert.Contains("<b>tradeDate</b></font>: 2020-01-13", html);
                Assert.Contains("<b>floatingRateCalculation</b></font>: GBP-LIBOR-BBA 6M", html);
                Assert.Contains("<b>calculationPeriodFrequency</b></font>: 1Y", html);
                Assert.Contains("<a href='#partyB'>partyB</a>", html);
                Assert.Contains("<a name='partyB'>partyB</a>", html);
                Assert.Contains("<b>partyName</b></font>: Party B", html);
                // The two streams are drawn side by side, once each.
                Assert.Equal(2, html.Split(new[] { "tagName='swapStream'" }, StringSplitOptions.None).Length - 1);
            }
        }

        [Fact]
        public void ToHTMLInEditModeShowsEachInputOnce()
        {
            using (new RuleLog())
            {
                string html = new FpMLDocument(Lib.Data("lib-irs.xml")).d.ToHTML(true);

                Assert.Equal(2, html.Split(new[] { "name='partyName'" }, StringSplitOptions.None).Length - 1);
                Assert.Equal(2, html.Split(new[] { "tagName='swapStream'" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("<input type='text' name='partyName' value='Party B' size='10'>", html);
                // An href is edited as its text, not as the link the view draws.
                Assert.Contains("<input type='text' name='href' value='partyA' size='20'>", html);
            }
        }
    }

    // Job 5: code lists.
    public class LibrarySchemeTests
    {
        private static string[] Codes(string file)
        {
            XmlDocument x = new XmlDocument();
            x.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "codelist", file));
            return x.SelectNodes("//SimpleCodeList/Row/Value[1]/SimpleValue").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        }

        [Fact]
        public void SchemesLoadFromTheShippedSetAndSchemeElementsOfferTheirCodes()
        {
            FpMLSchemeList list = FpMLDocument.schemeList;

            Assert.Equal(new[] { "currencyScheme", "businessCenterScheme", "dayCountFractionScheme", "floatingRateIndexScheme" },
                list.codeList.Cast<CodeList>().Select(c => c.scheme.shortName));
            Assert.Equal("London, United Kingdom",
                list.GetSchemeNewest("businessCenterScheme").schemeCode.Cast<SchemeCode>().Single(c => c.code == "GBLO").description);

            using (new RuleLog())
            {
                FpMLDocument doc = new FpMLDocument(Lib.Data("lib-irs.xml"));
                Currency currency = Lib.Swap(Lib.DataDoc(doc).trades[0]).swapStreams[0].calculationPeriodAmount.calculation.notionalSchedule.notionalStepSchedule.currency;

                Assert.True(currency.IsScheme());
                Assert.Equal(Codes("currency.xml"), currency.GetValueList().Cast<string>());
                Assert.Contains("<option selected value='GBP'>GBP(", currency.htmlEditString());
            }
        }

        [Fact]
        public void UnknownSchemeGivesThePlaceholder()
        {
            FpMLSchemeElement e = new FpMLSchemeElement("code", "noSuchScheme");

            Assert.Equal("scheme not found!", e.scheme.shortName);
            Assert.Empty(e.GetValueList());
            e.innerText = "X1";
            Assert.Equal("<input type='text' name='code' value='X1'> <i>E</i>", e.htmlEditString());
        }
    }

    // Job 6: descriptions from an annotated schema.
    public class LibrarySchemaTests
    {
        /// <summary>
        /// lib-schema-main.xsd (Swap extends Product) includes lib-schema-shared.xsd (Product), which
        /// in turn includes lib-schema-enums.xsd (PayRelativeToEnum).
        /// </summary>
        [Fact]
        public void DescriptionFindsTypeBaseTypeAndEnumerationEntriesAcrossIncludes()
        {
            FpMLSchema schema = new FpMLSchema(Lib.Data("lib-schema-main.xsd"));
            Swap swap = new Swap();

            Assert.Equal("The swap streams.", schema.Description("Swap", "swapStream"));
            // productType is declared on Product and found through Swap's base type.
            Assert.Equal("A classification of the type of product.", schema.Description(swap.productType));
            Assert.Equal("Payments occur relative to the last day of each calculation period.",
                schema.Description("PayRelativeToEnum", "CalculationPeriodEndDate"));
            Assert.Equal("Product/earlyTerminationProvision/en: No description", schema.Description(swap.earlyTerminationProvision));
        }
    }

    // Job 7: the interest rate stream rule that calls FixedIncome.InDateSeries.
    public class LibraryStreamRuleTests
    {
        /// <summary>The fixed stream (yearly, 2020-01-15 to 2022-01-15, no stubs) with a first payment date.</summary>
        private static FpMLDocument FixedStreamFirstPaying(string firstPaymentDate)
        {
            XmlDocument x = Lib.Xml("lib-irs.xml");
            Lib.InsertBefore(Lib.Node(x, "//f:swapStream[2]/f:paymentDates/f:payRelativeTo"), "firstPaymentDate", firstPaymentDate);
            return new FpMLDocument(x);
        }

        [Fact]
        public void Ird3FirstPaymentDateMustLieOnTheCalculationPeriodSeries()
        {
            using (RuleLog log = new RuleLog())
            {
                Assert.True(FixedStreamFirstPaying("2021-01-15").Validate(), log.ErrorText());
                Assert.Equal(2, log.OksOf("ird-3").Count());

                log.Oks.Clear();
                Assert.False(FixedStreamFirstPaying("2020-07-15").Validate());
                Assert.Equal(new[] { "ird-3" }, log.Errors.Select(p => p.Key));
                Assert.Single(log.OksOf("ird-3"));
            }
        }

        [Fact]
        public void Ird52CapRateStepsMustLieOnTheCalculationPeriodSeries()
        {
            using (RuleLog log = new RuleLog())
            {
                XmlDocument x = Lib.Xml("lib-irs.xml");
                XmlElement cap = x.CreateElement("capRateSchedule", Lib.Ns);
                cap.InnerXml = "<initialValue xmlns='" + Lib.Ns + "'>0.05</initialValue>" +
                    "<step xmlns='" + Lib.Ns + "'><stepDate>2020-07-15</stepDate><stepValue>0.06</stepValue></step>" +
                    "<step xmlns='" + Lib.Ns + "'><stepDate>2020-08-15</stepDate><stepValue>0.07</stepValue></step>";
                Lib.Node(x, "//f:floatingRateCalculation").AppendChild(cap);

                Assert.False(new FpMLDocument(x).Validate());
                Assert.Equal(new[] { "calculationPeriodAmount/calculation/floatingRateCalculation/capRateSchedule/step 2020-08-15 is not a unadjustedCalculationPeriodDate" },
                    log.ErrorsOf("ird-52"));
            }
        }
    }
}
