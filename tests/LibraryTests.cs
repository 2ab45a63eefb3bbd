/*
 * Runs the FpML library end to end on sample files from the data folder: opening a document into
 * its model tree, validating it through rule events, writing it back, rendering HTML, loading code
 * lists, reading schema descriptions and checking the stream rules that use date series. Lib gives
 * file paths, XPath lookups with the f: prefix and in-memory edits, so a test can load a sample,
 * alter one node and only then build an FpMLDocument from it. RuleLog listens on the static rules
 * object that every FpMLDocument reports to. Each test wraps its work in a using block, so the
 * handlers come off again even when an assertion throws.
 */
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
        /// <summary>
        /// Inserted elements and inline fragments are created in this namespace so that they match
        /// the sample documents; an element with no namespace would not be found by the f:-prefixed
        /// paths in Node.
        /// </summary>
        public const string Ns = "http://www.fpml.org/2005/FpML-4-2";

        public static string Data(string name)
        {
            // Resolves against the test assembly's base directory, so the sample files have to be
            // copied beside the built tests.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        public static XmlDocument Xml(string name)
        {
            // Returns the raw XML rather than an FpMLDocument, so a test can edit nodes before the
            // library parses them.
            XmlDocument x = new XmlDocument();
            x.Load(Data(name));
            return x;
        }

        /// <summary>Selects one node; path steps use the prefix f: for the FpML namespace.</summary>
        public static XmlElement Node(XmlDocument x, string path)
        {
            // The f: prefix is bound on a manager built from this document's name table, so paths
            // must use f: for every FpML step.
            XmlNamespaceManager ns = new XmlNamespaceManager(x.NameTable);
            ns.AddNamespace("f", Ns);
            XmlElement e = (XmlElement)x.SelectSingleNode(path, ns);
            // A path that matches nothing fails here with a clear assertion, not later as a null
            // reference; a path that selects an attribute fails in the cast above.
            Assert.NotNull(e);
            return e;
        }

        /// <summary>Adds an FpML element with text in front of the given sibling.</summary>
        public static void InsertBefore(XmlElement sibling, string name, string text)
        {
            // The new element takes the FpML namespace, and its position is set by the sibling the
            // caller picks, because elements in an FpML sequence are ordered.
            XmlElement e = sibling.OwnerDocument.CreateElement(name, Ns);
            e.InnerText = text;
            sibling.ParentNode.InsertBefore(e, sibling);
        }

        public static DataDocument DataDoc(FpMLDocument doc)
        {
            // IsType both checks the parsed root and casts it, so a test fails here if xsi:type
            // selected some other document class.
            return Assert.IsType<DataDocument>(doc.d.document);
        }

        public static Swap Swap(Trade t)
        {
            // Confirms that the product choice picked swap before product.swap is read, so a test
            // on another product fails with a clear message.
            Assert.Equal("swap", t.product.choice.tagName);
            return t.product.swap;
        }

        public static string Href(FpMLElementBase e)
        {
            // An href is held as an attribute element, and its text is the id it points to.
            return e.GetAttribute("href").innerText;
        }

        /// <summary>Reads an XML fragment into the given model element and returns the element.</summary>
        public static T Read<T>(T e, string xml) where T : FpMLElementBase
        {
            // The fragment's root element goes straight to ParseXml, which fills e in place;
            // returning e lets a caller chain CheckRequired, Validate or ToXml.
            XmlDocument x = new XmlDocument();
            x.LoadXml(xml);
            e.ParseXml(x.DocumentElement);
            return e;
        }
    }

    /// <summary>
    /// Subscribes to the three events of the shared static rules object and records what arrives;
    /// Dispose (a finally block through using) takes the handlers off again.
    /// </summary>
    internal sealed class RuleLog : IDisposable
    {
        /// <summary>
        /// Messages are kept in arrival order, which lets tests compare whole sequences such as
        /// ird-39, ird-40, ird-41.
        /// </summary>
        public readonly List<string> ParseErrors = new List<string>();
        public readonly List<KeyValuePair<string, string>> Errors = new List<KeyValuePair<string, string>>();
        public readonly List<KeyValuePair<string, string>> Oks = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// The handlers are held in fields because removing a delegate needs the same instance; a
        /// new lambda in Dispose would not match, and the handler would stay on the shared rules
        /// object.
        /// </summary>
        private readonly FpMLValidationRules.ParseErrorHandler parse;
        private readonly FpMLValidationRules.ValidationErrHandler err;
        private readonly FpMLValidationRules.ValidationOkHandler ok;

        public RuleLog()
        {
            // The first handler argument, the sender, is not used; only the message, or the rule
            // id and reason, are recorded.
            parse = (b, e) => ParseErrors.Add(e.errMessage);
            err = (b, e) => Errors.Add(new KeyValuePair<string, string>(e.rule.ruleId, e.reason));
            ok = (b, e) => Oks.Add(new KeyValuePair<string, string>(e.rule.ruleId, e.reason));
            FpMLDocument.rules.OnParseError += parse;
            FpMLDocument.rules.OnValidationErr += err;
            FpMLDocument.rules.OnValidationOk += ok;
        }

        public IEnumerable<string> ErrorsOf(string rule)
        {
            // The filter is lazy, so a count taken later reads the list as it stands then,
            // including entries added after this call.
            return Errors.Where(p => p.Key == rule).Select(p => p.Value);
        }

        public IEnumerable<string> OksOf(string rule)
        {
            return Oks.Where(p => p.Key == rule).Select(p => p.Value);
        }

        public string ErrorText()
        {
            // Used as the message of Assert.True(Validate()), so a failing check shows each rule
            // id with its reason on its own line.
            return string.Join("\n", Errors.Select(p => p.Key + ": " + p.Value));
        }

        public void Dispose()
        {
            // Without these removals, each log from an earlier test would go on collecting events
            // from every later validation.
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
                // The constructor that takes a path parses the file at once; the ParseErrors check
                // below shows that every tag matched.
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
                // Party ids are read by index in document order, so the parties must appear as
                // partyA, then partyB.
                Assert.Equal(new[] { "partyA", "partyB" },
                    Enumerable.Range(0, data.parties.Count).Select(i => data.parties[i].GetAttribute("id").innerText));
            }
        }

        [Fact]
        public void XsiTypePicksTheMessageTypeAndItsHeader()
        {
            using (RuleLog log = new RuleLog())
            {
                // The root's xsi:type, not its element name, selects RequestTradeConfirmation as
                // the model class.
                FpMLDocument doc = new FpMLDocument(Lib.Data("lib-request-trade-confirmation.xml"));

                Assert.Empty(log.ParseErrors);
                Assert.Equal("RequestTradeConfirmation", doc.d.docType);
                RequestTradeConfirmation msg = Assert.IsType<RequestTradeConfirmation>(doc.d.document);
                // The header registered for parsing is the one declared on Message.
                Assert.Equal("MSG-7", ((Message)msg).header.messageId.innerText);
                // The trade in this message holds the same kind of swap as the data document, but
                // with USD notional.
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
                // The stray element sits inside the trade, in front of swap, so parsing has to
                // step past it to reach swap.
                Lib.InsertBefore(Lib.Node(x, "/f:FpML/f:trade/f:swap"), "noSuchElement", "x");
                FpMLDocument doc = new FpMLDocument(x);

                Assert.Equal(new[] { "No matching tag:noSuchElement" }, log.ParseErrors);
                // Everything around the stray node is still read.
                Assert.Equal(2, Lib.Swap(Lib.DataDoc(doc).trades[0]).swapStreams.Count);

                // Cleared so that the second assertion sees only the error from the unknown
                // document type.
                log.ParseErrors.Clear();
                x = Lib.Xml("lib-irs.xml");
                // The xsi:type attribute is set in the XML Schema instance namespace, as the
                // parser reads it; an unknown value must fall back to a DataDocument, as checked
                // below.
                x.DocumentElement.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "NoSuchDocument");
                doc = new FpMLDocument(x);

                Assert.Equal(new[] { "No matching document type: NoSuchDocument" }, log.ParseErrors);
                Assert.IsType<DataDocument>(doc.d.document);
            }
        }

        [Fact]
        public void OptionalElementsMayBeLeftOutAndRequiredOnesMayNot()
        {
            using (RuleLog log = new RuleLog())
            {
                // Each element below leaves out only what the schema makes optional.
                Assert.True(Lib.Read(new StubCalculationPeriod(), "<stubCalculationPeriod><initialStub><stubRate>0.05</stubRate></initialStub></stubCalculationPeriod>").CheckRequired());
                // Only the name is given; the element's other children are optional.
                Assert.True(Lib.Read(new SensitivitySetDefinition(), "<sensitivitySetDefinition><name>Delta</name></sensitivitySetDefinition>").CheckRequired());
                Assert.True(Lib.Read(new QuotableFxLeg(), "<quotableFxLeg><exchangedCurrency><paymentAmount><currency>EUR</currency><amount>1000</amount></paymentAmount></exchangedCurrency></quotableFxLeg>").CheckRequired());
                Assert.True(Lib.Read(new NotionalStepRule("notionalStepParameters"), "<notionalStepParameters><calculationPeriodDatesReference href='c1'/>" +
                    "<stepFrequency><periodMultiplier>1</periodMultiplier><period>Y</period></stepFrequency><firstNotionalStepDate>2021-01-15</firstNotionalStepDate>" +
                    "<lastNotionalStepDate>2021-07-15</lastNotionalStepDate><notionalStepRate>0.1</notionalStepRate></notionalStepParameters>").CheckRequired());
                // CheckRequired passing on all four elements means that none of them raised a rule
                // error.
                Assert.Empty(log.Errors);
                Assert.Empty(log.ParseErrors);

                // scheduledTerminationDate is required in general terms, and the novation in a consent-granted message.
                Assert.False(Lib.Read(new GeneralTerms(), "<generalTerms><sellerPartyReference href='partyA'/><buyerPartyReference href='partyB'/>" +
                    "<indexReferenceInformation><indexName>CDX.NA.IG</indexName></indexReferenceInformation></generalTerms>").CheckRequired());
                // One dp-Required error, from the missing scheduledTerminationDate.
                Assert.Single(log.ErrorsOf("dp-Required"));
                XmlDocument x = Lib.Xml("lib-request-trade-confirmation.xml");
                // The message type changes while its parties stay, and the trade is removed, so
                // the novation this type requires is absent.
                x.DocumentElement.SetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance", "NovationConsentGranted");
                x.DocumentElement.RemoveChild(Lib.Node(x, "/f:FpML/f:trade"));
                Assert.False(new FpMLDocument(x).Validate());
                // The log was not cleared, so the count of two is the general terms error plus the
                // novation.
                Assert.Equal(2, log.ErrorsOf("dp-Required").Count());
                // Without its parties as well, the required party list fails too.
                foreach (XmlNode party in x.DocumentElement.SelectNodes("*[local-name()='party']")) { x.DocumentElement.RemoveChild(party); }
                // After clearing, the two dp-Required errors are the novation and the emptied
                // party list.
                log.Errors.Clear();
                Assert.False(new FpMLDocument(x).Validate());
                Assert.Equal(2, log.ErrorsOf("dp-Required").Count());
                Assert.Empty(log.ParseErrors);
            }
        }

        [Fact]
        public void OpenFileOfAMissingFileReturnsFalseAndKeepsTheDocument()
        {
            // A document built with no file already has a model in d, which the failed open below
            // must leave in place.
            FpMLDocument doc = new FpMLDocument();
            FpMLDoc before = doc.d;

            Assert.False(doc.OpenFile(Lib.Data("lib-no-such-file.xml")));
            // A failed open keeps the same model object, not merely an equal one.
            Assert.Same(before, doc.d);
        }

        [Fact]
        public void ParsedCopiesCompareEqualAndNoNodeEqualsNull()
        {
            using (new RuleLog())
            {
                // Two separate parses of the same file give distinct objects, so the == below
                // compares content, not references.
                Trade first = Lib.DataDoc(new FpMLDocument(Lib.Data("lib-irs.xml"))).trades[0];
                Trade second = Lib.DataDoc(new FpMLDocument(Lib.Data("lib-irs.xml"))).trades[0];
                XmlDocument x = Lib.Xml("lib-irs.xml");
                Lib.Node(x, "//f:tradeHeader/f:tradeDate").InnerText = "2020-01-14";
                // Only the trade date differs, by one day, which is enough to make the trades
                // unequal.
                Trade other = Lib.DataDoc(new FpMLDocument(x)).trades[0];

                // The business centres sit in a list inside a choice, a collection within a collection.
                Assert.True(first == second);
                Assert.False(first != second);
                Assert.False(first == other);

                FpMLElements streams = Lib.Swap(first).swapStreams;
                // C# picks an overloaded operator by static type, so the same streams object is
                // checked once through its own type and once through the base collection type.
                FpMLCollectionBase collection = streams;
                Assert.False(first == null);
                Assert.True(first != null);
                Assert.False(streams == null);
                Assert.True(streams != null);
                Assert.False(collection == null);
                Assert.True(collection != null);
                // The attribute collection gets the same null comparison as the elements.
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

                // "../@id" starts at the adjustments, goes up to calculationPeriodDates and
                // returns its id attribute.
                Assert.Equal(new[] { "floatCalcDates" },
                    dates.calculationPeriodDatesAdjustments.SelectElements("../@id").Cast<FpMLAttribute>().Select(a => a.innerText));
                // A pattern that starts with "/" begins at the document root, so it finds the
                // root's xsi:type whatever the starting element.
                Assert.Equal(new[] { "DataDocument" },
                    dates.SelectElements("/@xsi:type").Cast<FpMLAttribute>().Select(a => a.innerText));

                // An element outside any document finds nothing from the root, and its rule says so.
                Reference reference = new Reference("businessCentersReference");
                // The element is built in code, not parsed, so its href and hasData are set
                // directly before Validate.
                reference.GetAttribute("href").innerText = "centres";
                reference.hasData = true;
                Assert.Empty(reference.SelectElements("//businessCenters/@id"));
                reference.Validate();
                // ird-26 reports once, because the referenced id cannot be found with no document
                // around the element.
                Assert.Single(log.ErrorsOf("ird-26"));
            }
        }

        [Fact]
        public void MathTextIsReadAsTheValueOnce()
        {
            using (RuleLog log = new RuleLog())
            {
                XmlDocument x = new XmlDocument();
                // The fragment carries the FpML namespace, and the less-than sign arrives as an
                // entity that the XML reader decodes.
                x.LoadXml("<formula xmlns='" + Lib.Ns + "'><math>x &lt; 2</math></formula>");
                Formula formula = new Formula();
                formula.ParseXml(x.DocumentElement);

                Assert.Empty(log.ParseErrors);
                Assert.Equal("x < 2", formula.math.innerText);
                // The math content is kept as text only; no child elements are built from it.
                Assert.Empty(formula.math.elements);
                // Reloading the output would throw if the "<" were written out unescaped, so this
                // round trip checks the escaping as well.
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
                // The explicit cast reads the number from the element's text.
                Assert.Equal(40000, (int)multiplier);
                // Multiplying gives a value whose text is the product: 40000 times -2 is -80000.
                Assert.Equal("-80000", (multiplier * -2).innerText);

                FpMLDate tradeDate = new FpMLDate("tradeDate");
                // Setting v fills the date, which the cast and the < comparison below read back.
                tradeDate.v = new DateTime(2020, 1, 15);
                FpMLDate effectiveDate = new FpMLDate("effectiveDate");
                effectiveDate.v = new DateTime(2020, 2, 1);
                Assert.Equal(new DateTime(2020, 1, 15), (DateTime)tradeDate);
                Assert.True(tradeDate < effectiveDate);
                // None of these conversions raises a rule error.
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

                // ErrorText is the failure message, so a failing Validate lists the rules that
                // failed.
                Assert.True(doc.Validate(), log.ErrorText());
                Assert.Empty(log.Errors);
                // Each pass names the reference, the matched party id and its value.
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
                // Three references now name ids that no party or trade side carries.
                Lib.Node(x, "//f:cancelableProvision/f:buyerPartyReference").SetAttribute("href", "nobody");
                Lib.Node(x, "//f:cancelableProvision/f:sellerPartyReference").SetAttribute("href", "noone");
                Lib.Node(x, "//f:calculationAgent/f:calculationAgentPartyReference").SetAttribute("href", "ghost");
                // A later buyer and seller that do name a party leave the earlier failures standing.
                XmlElement extendible = x.CreateElement("extendibleProvision", Lib.Ns);
                // Each child declares the FpML namespace itself, so it sits in the same namespace
                // as the rest of the document.
                extendible.InnerXml = "<buyerPartyReference xmlns='" + Lib.Ns + "' href='partyA'/><sellerPartyReference xmlns='" + Lib.Ns + "' href='partyB'/>";
                Lib.Node(x, "//f:swap").AppendChild(extendible);
                FpMLDocument doc = new FpMLDocument(x);

                Assert.False(doc.Validate());
                Assert.Equal(new[] { "buyerPartyReference/@href (nobody) is not found in any party/@id or tradeSide/@id" }, log.ErrorsOf("shared-12"));
                Assert.Equal(new[] { "sellerPartyReference/@href (noone) is not found in any party/@id or tradeSide/@id" }, log.ErrorsOf("shared-13"));
                Assert.Equal(new[] { "calculationAgentPartyReference/@href (ghost) is not found in any party/@id or tradeSide/@id" }, log.ErrorsOf("shared-14"));
                // Exactly three errors: the extendible provision's references name real parties
                // and add nothing.
                Assert.Equal(3, log.Errors.Count);
            }
        }

        [Fact]
        public void EarlyTerminationDatesOutOfOrderFailIrd39To41()
        {
            using (RuleLog log = new RuleLog())
            {
                // In order, the dates are exercise, then valuation three days later, then
                // termination and payment two days after that, which passes all three rules.
                EarlyTerminationEvent e = Lib.Read(new EarlyTerminationEvent(), "<earlyTerminationEvent>" +
                    "<adjustedExerciseDate>2021-01-15</adjustedExerciseDate>" +
                    "<adjustedEarlyTerminationDate>2021-01-20</adjustedEarlyTerminationDate>" +
                    "<adjustedCashSettlementValuationDate>2021-01-18</adjustedCashSettlementValuationDate>" +
                    "<adjustedCashSettlementPaymentDate>2021-01-20</adjustedCashSettlementPaymentDate>" +
                    "</earlyTerminationEvent>");
                Assert.True(e.Validate(), log.ErrorText());

                // Exercise after the valuation and the termination date, valuation after the termination date.
                e.adjustedExerciseDate.innerText = "2021-01-25";
                e.adjustedCashSettlementValuationDate.innerText = "2021-01-22";
                // The new exercise date is after both the valuation and the termination date, and
                // the valuation is two days after termination, so all three rules fail.
                Assert.False(e.Validate());
                Assert.Equal(new[] { "ird-39", "ird-40", "ird-41" }, log.Errors.Select(p => p.Key));
            }
        }

        [Fact]
        public void ExerciseTimesOutOfOrderFailShared6And7()
        {
            using (RuleLog log = new RuleLog())
            {
                // {0} is the earliest exercise time; the latest is fixed at 11:00, so 09:00 passes
                // and 12:00 fails.
                string times = "<earliestExerciseTime><hourMinuteTime>{0}</hourMinuteTime><businessCenter>GBLO</businessCenter></earliestExerciseTime>" +
                    "<latestExerciseTime><hourMinuteTime>11:00:00</hourMinuteTime><businessCenter>GBLO</businessCenter></latestExerciseTime>";
                Assert.True(Lib.Read(new AmericanExercise(), "<americanExercise>" + string.Format(times, "09:00:00") + "</americanExercise>").Validate(), log.ErrorText());

                Assert.False(Lib.Read(new AmericanExercise(), "<americanExercise>" + string.Format(times, "12:00:00") + "</americanExercise>").Validate());
                Assert.False(Lib.Read(new BermudaExercise(), "<bermudaExercise>" + string.Format(times, "12:00:00") + "</bermudaExercise>").Validate());
                // The errors arrive in call order, so the American exercise gives shared-6 and the
                // Bermudan gives shared-7.
                Assert.Equal(new[] { "shared-6", "shared-7" }, log.Errors.Select(p => p.Key));
            }
        }

        [Fact]
        public void ReferenceObligationOfAnotherEntityAndNegativePriceFailCd9To12()
        {
            using (RuleLog log = new RuleLog())
            {
                // {0} is the href of both the primary obligor and the guarantor, and {1} is the
                // reference price.
                string info = "<referenceInformation><referenceEntity id='entity'><entityName>Agrium Inc.</entityName>" +
                    "<entityId entityIdScheme='http://www.fpml.org/spec/2003/entity-id-RED-1-0'>008HA7</entityId></referenceEntity>" +
                    "<referenceObligation><bond><instrumentId instrumentIdScheme='http://www.fpml.org/spec/2002/instrument-id-CUSIP-1-0'>008916AB4</instrumentId></bond>" +
                    "<primaryObligorReference href='{0}'/><guarantorReference href='{0}'/></referenceObligation>" +
                    "<referencePrice>{1}</referencePrice></referenceInformation>";
                // Both references point at the entity's own id and the price is positive, so no cd
                // rule fails.
                Assert.True(Lib.Read(new ReferenceInformation(), string.Format(info, "entity", "1.0")).Validate(), log.ErrorText());

                // Both references name an id that no reference entity carries, and the price is
                // negative.
                Assert.False(Lib.Read(new ReferenceInformation(), string.Format(info, "other", "-1.0")).Validate());
                Assert.Equal(new[] { "cd-9", "cd-10", "cd-12" }, log.Errors.Select(p => p.Key));
            }
        }

        [Fact]
        public void ReferenceObligationsOnlyWithOtherCharacteristicsFailsCd34()
        {
            using (RuleLog log = new RuleLog())
            {
                // The category allows no further characteristics, and the empty notSubordinated
                // element still counts as having data.
                DeliverableObligations d = Lib.Read(new DeliverableObligations(),
                    "<deliverableObligations><category>ReferenceObligationsOnly</category><notSubordinated/></deliverableObligations>");

                Assert.False(d.Validate());
                Assert.Contains("category is 'ReferenceObligationsOnly' but notSubordinated has data.", log.ErrorsOf("cd-34"));
                // A rule that fails reports no pass as well.
                Assert.Empty(log.OksOf("cd-34"));
            }
        }
    }

    // Job 2: the equity option rules, on lib-equity-option.xml (a European call, traded 2020-01-13).
    public class LibraryEquityRuleTests
    {
        /// <summary>Up to 20 exercises of 100 options each, more than the 1000 options of the trade.</summary>
        private const string Multiple = "<equityMultipleExercise><integralMultipleExercise>100</integralMultipleExercise>" +
            "<minimumNumberOfOptions>1</minimumNumberOfOptions><maximumNumberOfOptions>20</maximumNumberOfOptions></equityMultipleExercise>";

        /// <summary>The option as the given product, equityOption or brokerEquityOption.</summary>
        private static XmlDocument Option(string product)
        {
            XmlDocument x = new XmlDocument();
            // "equityOption>" matches the end of both the opening and the closing tag, so the root
            // product is renamed in both places; for "equityOption" the text stays the same.
            x.LoadXml(Lib.Xml("lib-equity-option.xml").OuterXml.Replace("equityOption>", product + ">"));
            return x;
        }

        private static ChoiceEquityExercise Exercise(FpMLDocument doc)
        {
            // Both products derive from EquityDerivativeBase, so one cast reaches the exercise
            // choice of either.
            return ((EquityDerivativeBase)Lib.DataDoc(doc).trades[0].product.choice).equityExercise.choiceEquityExercise;
        }

        /// <summary>The option as product, with the given exercise read into it in place of the European one.</summary>
        private static FpMLDocument Option(string product, string exercise)
        {
            XmlDocument x = Option(product);
            // The European exercise is removed before parsing, so the parsed document holds no
            // exercise until the fragment is read into the choice below.
            XmlElement european = Lib.Node(x, "//f:equityEuropeanExercise");
            european.ParentNode.RemoveChild(european);
            FpMLDocument doc = new FpMLDocument(x);
            // The fragment's root tag selects which exercise the choice holds; the object is
            // changed in place inside doc.
            Lib.Read(Exercise(doc), exercise);
            return doc;
        }

        /// <summary>The option with a Bermudan exercise.</summary>
        private static FpMLDocument Bermudan(string product, string commencementDate, string dates, string multiple)
        {
            // With empty dates and multiple strings, the exercise has an empty date list and no
            // multiple exercise element.
            return Option(product, "<equityBermudaExercise>" + Dates(commencementDate) +
                "<bermudaExerciseDates>" + dates + "</bermudaExerciseDates>" + multiple + "</equityBermudaExercise>");
        }

        /// <summary>Commencement and expiration (2020-07-13) dates of an American or Bermudan exercise.</summary>
        private static string Dates(string commencementDate)
        {
            // The tail closes unadjustedDate and also adds the adjustments and closes
            // adjustableDate, so each date text only needs its opening tags in front.
            string adjustments = "</unadjustedDate><dateAdjustments><businessDayConvention>NONE</businessDayConvention></dateAdjustments></adjustableDate>";
            return "<commencementDate><adjustableDate><unadjustedDate>" + commencementDate + adjustments + "</commencementDate>" +
                "<expirationDate><adjustableDate><unadjustedDate>2020-07-13" + adjustments + "</expirationDate>";
        }

        [Fact]
        public void PremiumMustBePricePerOptionTimesOptionsTimesEntitlement()
        {
            using (RuleLog log = new RuleLog())
            {
                // 2.5 per option x 1000 options x an entitlement of 10 = 25000.
                Assert.True(new FpMLDocument(Option("brokerEquityOption")).Validate(), log.ErrorText());
                // eqd-25 passes once: only the broker product reports it, which the error order
                // below agrees with.
                Assert.Single(log.OksOf("eqd-25"));

                foreach (string product in new[] { "equityOption", "brokerEquityOption" })
                {
                    XmlDocument x = Option(product);
                    // A tenth of the right amount: 2500 in place of 25000.
                    Lib.Node(x, "//f:paymentAmount/f:amount").InnerText = "2500";
                    Assert.False(new FpMLDocument(x).Validate());
                }
                // The equity option gives eqd-20 alone, and the broker option gives eqd-25 and
                // then eqd-20.
                Assert.Equal(new[] { "eqd-20", "eqd-25", "eqd-20" }, log.Errors.Select(p => p.Key));
            }
        }

        [Fact]
        public void MultipleExerciseMayNotExceedTheNumberOfOptionsEqd17And18()
        {
            using (RuleLog log = new RuleLog())
            {
                foreach (string product in new[] { "equityOption", "brokerEquityOption" })
                {
                    // Both exercises start the day after the trade date.
                    Assert.False(Option(product, "<equityAmericanExercise>" + Dates("2020-01-14") + Multiple + "</equityAmericanExercise>").Validate());
                    // A single Bermudan date three months into the exercise period, with the same
                    // multiple exercise.
                    Assert.False(Bermudan(product, "2020-01-14", "<date>2020-04-14</date>", Multiple).Validate());
                }
                // Twenty exercises of 100 each allow 2000 options against the trade's 1000; the
                // order shows that the American exercise reports eqd-17 and the Bermudan reports
                // eqd-18, for each product.
                Assert.Equal(new[] { "eqd-17", "eqd-18", "eqd-17", "eqd-18" }, log.Errors.Select(p => p.Key));
            }
        }

        [Fact]
        public void ExerciseDatesBeforeTheTradeDateFailEqd4And12AndNoBermudanDateFailsEqd8()
        {
            using (RuleLog log = new RuleLog())
            {
                Assert.True(new FpMLDocument(Option("equityOption")).Validate(), log.ErrorText());
                // The expiration after the trade date passes eqd-12 once.
                Assert.Single(log.OksOf("eqd-12"));

                XmlDocument x = Option("equityOption");
                // The trade date moves to one month after the fixed expiration, so the European
                // exercise now ends before the trade.
                Lib.Node(x, "//f:tradeDate").InnerText = "2020-08-13";
                Assert.False(new FpMLDocument(x).Validate());
                Assert.Equal(new[] { "EuropeanExercise expirationDate/adjustableDate/unadjustedDate(2020-07-13) < tradeHeader/tradeDate" }, log.ErrorsOf("eqd-12"));

                // The trade and the exercise each check eqd-4.
                log.Errors.Clear();
                // Commencement three days before the trade date, with no Bermudan dates and no
                // multiple exercise.
                Assert.False(Bermudan("equityOption", "2020-01-10", "", "").Validate());
                Assert.Equal(new[] { "eqd-4", "eqd-4", "eqd-8" }, log.Errors.Select(p => p.Key));
                Assert.Contains("BermudanExercise commencementDate/adjustableDate/unadjustedDate(2020-01-10) < tradeHeader/tradeDate", log.ErrorsOf("eqd-4"));
                Assert.Equal("The first date in bermudanExerciseDates is not greater than commencementDate/adjustableDate/unadjustedDate.", log.ErrorsOf("eqd-8").Single());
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
                // ToXml gives the whole document as text, which is loaded back below as plain XML.
                string xml = doc.ToXml();

                XmlDocument x = new XmlDocument();
                x.LoadXml(xml);
                // The written root must be in the FpML namespace for the f: lookups and the parser
                // to read it again.
                Assert.Equal(Lib.Ns, x.DocumentElement.NamespaceURI);
                FpMLDocument again = new FpMLDocument(x);

                Assert.Empty(log.ParseErrors);
                Assert.Equal("DataDocument", again.d.docType);
                Swap swap = Lib.Swap(Lib.DataDoc(again).trades[0]);
                Assert.Equal("floatCalcDates", swap.swapStreams[0].calculationPeriodDates.GetAttribute("id").innerText);
                // The business centres sit in a list inside a choice, and each entry is cast to
                // read its text.
                Assert.Equal("GBLO", ((BusinessCenter)swap.swapStreams[0].calculationPeriodDates.calculationPeriodDatesAdjustments.choiceBusinessCenter.businessCenters[0]).innerText);
                // The re-parsed model writes out the same XML as the original, so nothing was lost
                // or added on the way.
                Assert.Equal(doc.d.ToXml(), again.d.ToXml());
            }
        }

        [Fact]
        public void StandardElementAttributeAndEnumNamesAreReadAndWrittenBack()
        {
            using (RuleLog log = new RuleLog())
            {
                // Each fragment is read into its element and written back, and the check looks for
                // the element with its name, attributes and value.
                Assert.Contains("<accruedInterest>true</accruedInterest>",
                    Lib.Read(new CashSettlementTerms(), "<cashSettlementTerms><accruedInterest>true</accruedInterest></cashSettlementTerms>").ToXml());
                Assert.Contains("<forecastCurrencyYieldCurve href=\"usdCurve\"/>",
                    Lib.Read(new FxCurveValuation(), "<fxCurveValuation><forecastCurrencyYieldCurve href='usdCurve'/></fxCurveValuation>").ToXml());
                Assert.Contains("<triggerPayout>",
                    Lib.Read(new FxBarrierOption(), "<fxBarrierOption><triggerPayout><currency>USD</currency><amount>1000</amount><payoutStyle>Immediate</payoutStyle></triggerPayout></fxBarrierOption>").ToXml());
                Assert.Contains("<masterConfirmationAnnexDate>2004-03-01</masterConfirmationAnnexDate>",
                    Lib.Read(new MasterConfirmation(), "<masterConfirmation><masterConfirmationAnnexDate>2004-03-01</masterConfirmationAnnexDate></masterConfirmation>").ToXml());
                Assert.Contains("<routingId routingIdCodeScheme=\"http://www.partya.com/routing-id\">R1</routingId>",
                    Lib.Read(new RoutingId(), "<routingId routingIdCodeScheme='http://www.partya.com/routing-id'>R1</routingId>").ToXml());
                Assert.Contains("<creditEntityReference href=\"entity1\"/>",
                    Lib.Read(new SimpleCreditDefaultSwap(), "<simpleCreditDefaultSwap><creditEntityReference href='entity1'/></simpleCreditDefaultSwap>").ToXml());
                Assert.Contains("<initialLevel>0.2</initialLevel>",
                    Lib.Read(new Variance(), "<variance><initialLevel>0.2</initialLevel></variance>").ToXml());
                Assert.Contains("<initialPrice>",
                    Lib.Read(new ReturnLegValuation("valuation"), "<valuation><initialPrice><determinationMethod>ValuationTime</determinationMethod></initialPrice></valuation>").ToXml());
                // Notional takes its tag name from the constructor, so the fragment root must
                // match it.
                string steps = Lib.Read(new Notional("notionalSchedule"), "<notionalSchedule><notionalStepParameters><calculationPeriodDatesReference href='c1'/>" +
                    "<notionalStepAmount>1000000</notionalStepAmount></notionalStepParameters></notionalSchedule>").ToXml();
                Assert.Contains("<notionalStepParameters>", steps);
                Assert.Contains("<calculationPeriodDatesReference href=\"c1\"/>", steps);
                Assert.Contains("<notionalStepAmount>1000000</notionalStepAmount>", steps);
                Assert.Contains("<differenceType>Value</differenceType>",
                    Lib.Read(new TradeDifference(), "<tradeDifference><differenceType>Value</differenceType></tradeDifference>").ToXml());
                Assert.Contains("<numberValuationDates>4</numberValuationDates>",
                    Lib.Read(new MultipleValuationDates(), "<multipleValuationDates><numberValuationDates>4</numberValuationDates></multipleValuationDates>").ToXml());
                Assert.Contains("<othReferenceEntityObligations>Loans</othReferenceEntityObligations>",
                    Lib.Read(new Obligations(), "<obligations><othReferenceEntityObligations>Loans</othReferenceEntityObligations></obligations>").ToXml());
                Assert.Contains("<relatedExchangeId exchangeIdScheme=\"http://www.fpml.org/spec/2002/exchange-id-MIC-1-0\">XLON</relatedExchangeId>",
                    Lib.Read(new Bond(), "<bond><relatedExchangeId exchangeIdScheme='http://www.fpml.org/spec/2002/exchange-id-MIC-1-0'>XLON</relatedExchangeId></bond>").ToXml());
                string allocations = Lib.Read(new Trade(), "<trade><allocations><allocation><allocationTradeId><partyReference href='partyA'/>" +
                    "<tradeId tradeIdScheme='http://www.partya.com/trade-id'>EQ-001-A1</tradeId></allocationTradeId>" +
                    "<accountReference href='account1'/><allocatedFraction>0.5</allocatedFraction></allocation></allocations></trade>").ToXml();
                Assert.Contains("<allocations>", allocations);
                Assert.Contains("<accountReference href=\"account1\"/>", allocations);
                Assert.Contains("<allocatedFraction>0.5</allocatedFraction>", allocations);
                // No parse errors means that every tag in the fragments above matched a field of
                // its element.
                Assert.Empty(log.ParseErrors);

                // The standard enumeration values are among those an enum element offers.
                FpMLEnum convention = Lib.Read(new BusinessDayAdjustments(), "<businessDayAdjustments><businessDayConvention>FRN</businessDayConvention></businessDayAdjustments>").businessDayConvention;
                // The enum's text has to appear among the values that GetValueList offers for that
                // enum.
                Assert.Contains(convention.innerText, convention.GetValueList().Cast<string>());
                FpMLEnum dividend = Lib.Read(new DividendConditions(), "<dividendConditions><dividendAmount>AsSpecifiedInMasterConfirmation</dividendAmount></dividendConditions>").dividendAmount;
                Assert.Contains(dividend.innerText, dividend.GetValueList().Cast<string>());
            }
        }

        [Fact]
        public void SaveFileDropsTheReplaceListEscapesValuesAndOpensAgain()
        {
            // A unique name in the temporary folder keeps runs apart, and the finally block
            // removes the file.
            string file = Path.Combine(Path.GetTempPath(), "lib-save-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                using (RuleLog log = new RuleLog())
                {
                    // Values with "&" are escaped on the way out, in text and in attributes.
                    XmlDocument x = Lib.Xml("lib-irs.xml");
                    XmlElement id = Lib.Node(x, "//f:partyTradeIdentifier/f:tradeId");
                    // Both a ";" and an "&" are in the attribute, and the reload below must return
                    // them unchanged.
                    id.SetAttribute("tradeIdScheme", "http://www.partya.com/trade-id?desk=a&b");
                    id.InnerText = "IRS-001&2";
                    FpMLDocument doc = new FpMLDocument(x);
                    Party partyA = Lib.DataDoc(doc).parties[0];
                    // The text starts with one of the markers passed to SaveFile below, and the
                    // reloaded name is expected without it.
                    partyA.partyName.innerText = "[required]Smith & Sons";

                    // Each string in this list is removed from values as the file is written.
                    Assert.True(doc.SaveFile(file, new[] { "[required]", "[empty]" }));

                    FpMLDocument again = new FpMLDocument(file);
                    Assert.Empty(log.ParseErrors);
                    DataDocument data = Lib.DataDoc(again);
                    Assert.Equal("Smith & Sons", data.parties[0].partyName.innerText);
                    // The reloaded document is searched as XML too, to read the raw text and
                    // attribute of the trade id.
                    XmlElement tradeId = Lib.Node(again, "//f:partyTradeIdentifier/f:tradeId");
                    Assert.Equal("IRS-001&2", tradeId.InnerText);
                    Assert.Equal("http://www.partya.com/trade-id?desk=a&b", tradeId.GetAttribute("tradeIdScheme"));
                    Assert.Equal(2, Lib.Swap(data.trades[0]).swapStreams.Count);
                }
            }
            finally
            {
                // File.Delete does not throw when the file is missing, so this is harmless when
                // SaveFile wrote nothing.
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

                // Choosing fra replaces swap as the product, so the output holds only the fra.
                trade.product.Choose(trade.product.fra);
                string xml = doc.ToXml();

                Assert.Contains("<fra>", xml);
                Assert.DoesNotContain("<swap>", xml);
                Assert.DoesNotContain("swapStream", xml);

                // Each stream's rate type switched by tag, as the editor's "Change to" item does, then the first
                // stream's calculation cleared, which picks the first alternative again.
                doc = new FpMLDocument(Lib.Data("lib-irs.xml"));
                InterestRateStreams streams = Lib.Swap(Lib.DataDoc(doc).trades[0]).swapStreams;
                foreach (InterestRateStream stream in streams)
                {
                    Calculation calculation = stream.calculationPeriodAmount.calculation;
                    // Single fails if the calculation has no choice named choiceRateType, or more
                    // than one.
                    FpMLChoice rateType = calculation.GetChildElements().OfType<FpMLChoice>().Single(c => c.tagName == "choiceRateType");
                    // The floating stream switches to a fixed schedule and the fixed stream to a
                    // floating calculation, so each kind still occurs once.
                    Assert.True(rateType.Choose(calculation.isFloating() ? "fixedRateSchedule" : "floatingRateCalculation"));
                }
                Assert.False(streams[0].calculationPeriodAmount.calculation.isFloating());
                Assert.True(streams[1].calculationPeriodAmount.calculation.isFloating());
                xml = doc.ToXml();
                // Splitting on the tag gives one piece more than the number of times it occurs.
                Assert.Equal(1, xml.Split(new[] { "<fixedRateSchedule>" }, StringSplitOptions.None).Length - 1);
                Assert.Equal(1, xml.Split(new[] { "<floatingRateCalculation>" }, StringSplitOptions.None).Length - 1);

                streams[1].calculationPeriodAmount.calculation.ClearData("1");
                // After ClearData the second stream is no longer floating, and no floating
                // calculation is written anywhere.
                Assert.False(streams[1].calculationPeriodAmount.calculation.isFloating());
                Assert.DoesNotContain("<floatingRateCalculation>", doc.ToXml());
            }
        }

        [Fact]
        public void TheHeaderAMessageDeclaresIsTheOneWritten()
        {
            using (RuleLog log = new RuleLog())
            {
                FpMLDocument doc = new FpMLDocument();
                // A model built from a type name has no content until ClearData fills it.
                doc.d = new FpMLDoc("AllocationCreated");
                doc.d.ClearData("[required]");
                AllocationCreated created = Assert.IsType<AllocationCreated>(doc.d.document);
                // A required date-time takes a whole date-time as its default.
                created.header.ClearData("2020-01-13T09:00:00Z");
                created.header.messageId.innerText = "MSG-9";

                XmlDocument x = new XmlDocument();
                x.LoadXml(doc.ToXml());
                // The header reached through AllocationCreated is the one written out under the
                // root.
                Assert.Equal("MSG-9", Lib.Node(x, "/f:FpML/f:header/f:messageId").InnerText);
                Assert.Equal("2020-01-13T09:00:00Z", Lib.Node(x, "/f:FpML/f:header/f:creationTimestamp").InnerText);

                doc = new FpMLDocument(Lib.Data("lib-request-trade-confirmation.xml"));
                RequestTradeConfirmation request = Assert.IsType<RequestTradeConfirmation>(doc.d.document);
                // The typed header property returns the parsed value, the same as the cast to
                // Message in the opening tests.
                Assert.Equal("MSG-7", request.header.messageId.innerText);
                request.header.messageId.innerText = "MSG-8";

                x.LoadXml(doc.ToXml());
                Assert.Equal("MSG-8", Lib.Node(x, "/f:FpML/f:header/f:messageId").InnerText);

                doc.d = new FpMLDoc("TradeAffirmed");
                doc.d.ClearData("[required]");
                // A new document type replaces the model in d, and its header is again the one
                // written.
                Assert.IsType<TradeAffirmed>(doc.d.document).header.messageId.innerText = "MSG-10";
                x.LoadXml(doc.ToXml());
                Assert.Equal("MSG-10", Lib.Node(x, "/f:FpML/f:header/f:messageId").InnerText);
                Assert.Empty(log.ParseErrors);
            }
        }

        [Fact]
        public void DatesTimesHrefsAndValuesAreWrittenInXmlForm()
        {
            // The thread culture is saved and restored in finally, so later tests on this thread
            // keep theirs.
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
                // Each single-element writer appends Environment.NewLine after the closing tag.
                Assert.Equal("<tradeDate>2020-01-13</tradeDate>" + Environment.NewLine, FpMLBase.DateToXml("tradeDate", when));
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fi-FI");
                // The time keeps colons under a culture with its own time separator.
                Assert.Equal("<hourMinuteTime>09:05:00</hourMinuteTime>" + Environment.NewLine, FpMLBase.TimeToXml("hourMinuteTime", when));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // An href is written as a self-closing element with only the attribute.
            Assert.Equal("<partyReference href=\"partyA\"/>" + Environment.NewLine, FpMLBase.HrefToXml("partyReference", "partyA"));
            // The ampersand in the value is written out as an entity.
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
                // The document is rendered in view mode, one table for the whole document.
                string html = new FpMLDocument(Lib.Data("lib-irs.xml")).ToHTML();

                Assert.StartsWith("<table>", html);
                Assert.EndsWith("</table>", html);
                Assert.Contains("<b>tradeDate</b></font>: 2020-01-13", html);
                Assert.Contains("<b>floatingRateCalculation</b></font>: GBP-LIBOR-BBA 6M", html);
                Assert.Contains("<b>calculationPeriodFrequency</b></font>: 1Y", html);
                Assert.Contains("<a href='#partyB'>partyB</a>", html);
                // A party's id becomes an anchor, which the party references link to.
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
                // Passing true gives edit mode, in which values are drawn as form inputs.
                string html = new FpMLDocument(Lib.Data("lib-irs.xml")).d.ToHTML(true);

                // Two parties, so two partyName inputs, one for each party.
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
            // Only the first Value of each row is taken, in file order, the same order the scheme
            // element is expected to list.
            return x.SelectNodes("//SimpleCodeList/Row/Value[1]/SimpleValue").Cast<XmlNode>().Select(n => n.InnerText).ToArray();
        }

        [Fact]
        public void SchemesLoadFromTheShippedSetAndSchemeElementsOfferTheirCodes()
        {
            // The scheme list is static and loaded from the shipped set beside the tests.
            FpMLSchemeList list = FpMLDocument.schemeList;

            // Exactly four code lists, in this order.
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
                // The current value GBP is the selected option, and its text is followed by a
                // parenthesis.
                Assert.Contains("<option selected value='GBP'>GBP(", currency.htmlEditString());
            }
        }

        [Fact]
        public void UnknownSchemeGivesThePlaceholder()
        {
            FpMLSchemeElement e = new FpMLSchemeElement("code", "noSuchScheme");

            // An unknown scheme name still gives a scheme object, whose short name is the
            // placeholder text.
            Assert.Equal("scheme not found!", e.scheme.shortName);
            Assert.Empty(e.GetValueList());
            e.innerText = "X1";
            // With no codes to pick from, the edit string is a text input holding the value,
            // followed by an italic E.
            Assert.Equal("<input type='text' name='code' value='X1'> <i>E</i>", e.htmlEditString());
        }

        [Fact]
        public void EditSelectsCarryTheFieldNameAsTheirName()
        {
            using (new RuleLog())
            {
                Swap swap = Lib.Swap(Lib.DataDoc(new FpMLDocument(Lib.Data("lib-irs.xml"))).trades[0]);
                BusinessDayAdjustments adjustments = swap.swapStreams[0].calculationPeriodDates.calculationPeriodDatesAdjustments;

                // Each select takes the field's own name, which is what the edit form reads back.
                Assert.StartsWith("<select name='businessDayConvention'>", adjustments.businessDayConvention.htmlEditString());
                Assert.StartsWith("<select name='currency'>",
                    swap.swapStreams[0].calculationPeriodAmount.calculation.notionalSchedule.notionalStepSchedule.currency.htmlEditString());
                Assert.StartsWith("<select name='scheme'>", FpMLDocument.schemeList.ToHTMLSelect("scheme"));
            }
        }

        [Fact]
        public void NewestSchemeComparesVersionsPartByPart()
        {
            // The constructor takes the folder and the file name of the scheme set separately.
            FpMLSchemeList list = new FpMLSchemeList(Path.GetDirectoryName(Lib.Data("lib-scheme-set.xml")), "lib-scheme-set.xml");

            // Compared part by part, 1-10 counts above a version such as 1-9, which a plain string
            // comparison would rank higher.
            Assert.Equal("1-10", list.GetSchemeNewest("businessCenterScheme").version);
        }
    }

    // Job 6: descriptions from an annotated schema.
    public class LibrarySchemaTests
    {
        /// <summary>
        /// lib-schema-main.xsd (Swap extends Product; EquityOption extends EquityDerivativeLongFormBase
        /// extends EquityDerivativeBase) includes lib-schema-shared.xsd (Product, EquityDerivativeBase
        /// with the group BuyerSeller.model), which in turn includes lib-schema-enums.xsd
        /// (PayRelativeToEnum), which includes lib-schema-shared.xsd back.
        /// </summary>
        [Fact]
        public void DescriptionFindsTypeBaseTypeAndEnumerationEntriesAcrossIncludes()
        {
            // The constructor only returns if the include cycle described above is followed once
            // and then stopped.
            FpMLSchema schema = new FpMLSchema(Lib.Data("lib-schema-main.xsd"));
            Swap swap = new Swap();
            EquityOption option = new EquityOption();

            // Looked up by type name and element name.
            Assert.Equal("The swap streams.", schema.Description("Swap", "swapStream"));
            // productType is declared on Product and found through Swap's base type.
            Assert.Equal("A classification of the type of product.", schema.Description(swap.productType));
            Assert.Equal("Payments occur relative to the last day of each calculation period.",
                schema.Description("PayRelativeToEnum", "CalculationPeriodEndDate"));
            // With no documentation, the result is the declaring type, the element, the language
            // and "No description".
            Assert.Equal("Product/earlyTerminationProvision/en: No description", schema.Description(swap.earlyTerminationProvision));
            // productId is declared with a type that has no documentation.
            Assert.Equal("Product/productId/en: No description", schema.Description(swap.productId));
            // Found through the group of a base type two levels up, and through a third level.
            Assert.Equal("A reference to the party that buys this instrument.", schema.Description(option.buyerPartyReference));
            Assert.Equal("A classification of the type of product.", schema.Description(option.productType));
        }

        [Fact]
        public void ParseListsEachTypeDerivedFromABaseOnce()
        {
            FpMLSchema schema = new FpMLSchema(Lib.Data("lib-schema-main.xsd"));

            // The derived type names are joined by semicolons, each listed once even though the
            // includes read shared files again.
            Assert.Equal("EquityDerivativeBase;Swaption;Swap", schema.GetAllDocumentations()["extend:Product"]);
        }
    }

    // Job 7: the interest rate stream rule that calls FixedIncome.InDateSeries.
    public class LibraryStreamRuleTests
    {
        /// <summary>The fixed stream (yearly, 2020-01-15 to 2022-01-15, no stubs) with a first payment date.</summary>
        private static FpMLDocument FixedStreamFirstPaying(string firstPaymentDate)
        {
            XmlDocument x = Lib.Xml("lib-irs.xml");
            // The first payment date goes in front of payRelativeTo in the second stream's payment
            // dates, where the sequence expects it.
            Lib.InsertBefore(Lib.Node(x, "//f:swapStream[2]/f:paymentDates/f:payRelativeTo"), "firstPaymentDate", firstPaymentDate);
            return new FpMLDocument(x);
        }

        [Fact]
        public void Ird3FirstPaymentDateMustLieOnTheCalculationPeriodSeries()
        {
            using (RuleLog log = new RuleLog())
            {
                Assert.True(FixedStreamFirstPaying("2021-01-15").Validate(), log.ErrorText());
                // Two passes are reported for ird-3 on the valid file; after the change below, one
                // of them becomes the error.
                Assert.Equal(2, log.OksOf("ird-3").Count());

                log.Oks.Clear();
                // Six months after the start is not a yearly period date.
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
                // The first step falls on a calculation period date of the floating stream and
                // passes; the second, one month later, does not.
                cap.InnerXml = "<initialValue xmlns='" + Lib.Ns + "'>0.05</initialValue>" +
                    "<step xmlns='" + Lib.Ns + "'><stepDate>2020-07-15</stepDate><stepValue>0.06</stepValue></step>" +
                    "<step xmlns='" + Lib.Ns + "'><stepDate>2020-08-15</stepDate><stepValue>0.07</stepValue></step>";
                Lib.Node(x, "//f:floatingRateCalculation").AppendChild(cap);

                Assert.False(new FpMLDocument(x).Validate());
                Assert.Equal(new[] { "calculationPeriodAmount/calculation/floatingRateCalculation/capRateSchedule/step 2020-08-15 is not a unadjustedCalculationPeriodDate" },
                    log.ErrorsOf("ird-52"));
            }
        }

        [Fact]
        public void Ird36RegularPaymentSpanMustBeAMultipleOfThePaymentFrequency()
        {
            using (RuleLog log = new RuleLog())
            {
                XmlDocument x = Lib.Xml("lib-irs.xml");
                XmlElement payRelativeTo = Lib.Node(x, "//f:swapStream[2]/f:paymentDates/f:payRelativeTo");
                // The first payment one year after the start and the last regular payment six
                // months later leave a regular span of six months, which is no whole number of
                // yearly payment periods.
                Lib.InsertBefore(payRelativeTo, "firstPaymentDate", "2021-01-15");
                Lib.InsertBefore(payRelativeTo, "lastRegularPaymentDate", "2021-07-15");

                Assert.False(new FpMLDocument(x).Validate());
                Assert.Single(log.ErrorsOf("ird-36"));
            }
        }

        [Fact]
        public void Ird25ScheduleWithoutStepsAndAZeroInitialValueFails()
        {
            using (RuleLog log = new RuleLog())
            {
                XmlDocument x = Lib.Xml("lib-irs.xml");
                // With the initial value at 0 and no steps, only ird-25 fails.
                Lib.Node(x, "//f:swapStream[2]//f:fixedRateSchedule/f:initialValue").InnerText = "0";

                Assert.False(new FpMLDocument(x).Validate());
                Assert.Equal(new[] { "ird-25" }, log.Errors.Select(p => p.Key));
            }
        }

        [Fact]
        public void NotionalStepOnATermFrequencyStreamIsCheckedWithoutEnd()
        {
            using (RuleLog log = new RuleLog())
            {
                // One calculation period over the term: a step inside it is not on a period date.
                XmlDocument x = Lib.Xml("lib-irs.xml");
                foreach (string frequency in new[] { "calculationPeriodFrequency", "paymentFrequency" })
                {
                    // Both frequencies become one term, so the calculation period dates are only
                    // the start and the end.
                    Lib.Node(x, "//f:swapStream[2]//f:" + frequency + "/f:periodMultiplier").InnerText = "1";
                    Lib.Node(x, "//f:swapStream[2]//f:" + frequency + "/f:period").InnerText = "T";
                }
                XmlElement step = x.CreateElement("step", Lib.Ns);
                step.InnerXml = "<stepDate xmlns='" + Lib.Ns + "'>2021-01-15</stepDate><stepValue xmlns='" + Lib.Ns + "'>5000000</stepValue>";
                // The step is placed in front of currency inside the notional step schedule, one
                // year into the term.
                Lib.Node(x, "//f:swapStream[2]//f:notionalStepSchedule/f:currency").ParentNode.InsertBefore(step, Lib.Node(x, "//f:swapStream[2]//f:notionalStepSchedule/f:currency"));

                Assert.False(new FpMLDocument(x).Validate());
                Assert.Equal(new[] { "calculationPeriodAmount/calculation/notionalStepSchedule/step 2021-01-15 is not a unadjustedCalculationPeriodDate" },
                    log.ErrorsOf("ird-50"));
            }
        }

        [Fact]
        public void CalculationPeriodDatesExceptionFailsUnderItsRule()
        {
            using (RuleLog log = new RuleLog())
            {
                XmlDocument x = Lib.Xml("lib-irs.xml");
                XmlElement roll = Lib.Node(x, "//f:swapStream[2]//f:rollConvention");
                // With the roll convention gone, the stream's calculation period dates cannot be
                // checked as they stand.
                roll.ParentNode.RemoveChild(roll);

                Assert.False(new FpMLDocument(x).Validate());
                Assert.Equal(new[] { "ird-10" }, log.Errors.Select(p => p.Key));
                // The failure is reported under ird-10 as one error whose reason starts with
                // "Exception: ".
                Assert.StartsWith("Exception: ", log.Errors[0].Value);
            }
        }
    }
}
