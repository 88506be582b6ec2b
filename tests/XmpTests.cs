/*
 * Exercises the XMP class from the outside by building packets, setting properties and checking
 * both the getters and the serialized Xmp string. Packets start blank, come from raw XML text, or
 * are built by the Packet and Alt helpers. Many tests reload with new XMP(x.Xmp), so a value must
 * survive writing and parsing, not only sit in memory. Each test creates its own instances, and
 * one also creates its own temporary file, so no state is shared between tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

using Xunit;

namespace RenvaBex.Tests
{
    public class XmpTests
    {
        /// <summary>
        /// Packet declares these prefixes on both rdf:RDF and rdf:Description, so any hand-written
        /// body may use them; a test body that uses another prefix needs it added here first.
        /// </summary>
        private const string Ns = "xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\" xmlns:dc=\"http://purl.org/dc/elements/1.1/\" " +
            "xmlns:xmpRights=\"http://ns.adobe.com/xap/1.0/rights/\" xmlns:plus=\"http://ns.useplus.org/ldf/xmp/1.0/\" " +
            "xmlns:Iptc4xmpCore=\"http://iptc.org/std/Iptc4xmpCore/1.0/xmlns/\" xmlns:Iptc4xmpExt=\"http://iptc.org/std/Iptc4xmpExt/2008-02-29/\"";

        /// <summary>
        /// A packet with one rdf:Description that declares the namespaces above and holds body.
        /// </summary>
        private static XMP Packet(string body)
        {
            // The xmpmeta wrapper declares its own x prefix inline; a body that is not well-formed
            // makes the constructor fail.
            return new XMP("<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF " + Ns + "><rdf:Description " + Ns + ">" + body +
                "</rdf:Description></rdf:RDF></x:xmpmeta>");
        }

        /// <summary>
        /// For Alt("dc:title", "T") the items are x-default "T" and de "T DE"; later asserts look
        /// for the DE text to see whether a setter kept the other language.
        /// </summary>
        private static string Alt(string name, string text)
        {
            return "<" + name + "><rdf:Alt><rdf:li xml:lang=\"x-default\">" + text + "</rdf:li><rdf:li xml:lang=\"de\">" + text +
                " DE</rdf:li></rdf:Alt></" + name + ">";
        }

        /// <summary>
        /// A new XMP reports no content until a property is set, and setting Label writes an
        /// xmp:Label element.
        /// </summary>
        [Fact]
        public void BlankPacketGetsContentOnceAPropertyIsSet()
        {
            XMP x = new XMP();
            Assert.False(x.HasContent);

            x.Label = "Red";
            Assert.True(x.HasContent);
            Assert.Contains("<xmp:Label>Red</xmp:Label>", x.Xmp);

            // A packet whose rdf:RDF holds only whitespace must also report no content.
            x = new XMP("<x:xmpmeta xmlns:x=\"adobe:ns:meta/\">\n <rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">\n </rdf:RDF>\n</x:xmpmeta>");
            Assert.False(x.HasContent);
        }

        /// <summary>
        /// Label is given as an attribute and creator as an element, under the prefixes xap and d
        /// rather than the ones the setters write, so the getters must find values by the bound
        /// namespace.
        /// </summary>
        [Fact]
        public void LoadReadsOtherPrefixesAndAttributeForm()
        {
            XMP x = new XMP("<x:xmpmeta xmlns:x=\"adobe:ns:meta/\"><rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\">" +
                "<rdf:Description xmlns:xap=\"http://ns.adobe.com/xap/1.0/\" xmlns:d=\"http://purl.org/dc/elements/1.1/\" xap:Label=\"Red\">" +
                "<d:creator><rdf:Seq><rdf:li>Ann</rdf:li></rdf:Seq></d:creator></rdf:Description></rdf:RDF></x:xmpmeta>");
            Assert.Equal("Red", x.Label);
            Assert.Equal("Ann", x.Creator);

            // Updating a value held as an attribute rewrites that attribute under its existing
            // prefix; no Label element may be added beside it.
            x.Label = "Blue";
            Assert.Contains("xap:Label=\"Blue\"", x.Xmp);
            Assert.DoesNotContain("Label>", x.Xmp);

            // Text that is not XML surfaces as XmlException from the constructor, not as an empty
            // packet.
            Assert.Throws<XmlException>(() => new XMP("not xml"));
        }

        [Fact]
        public void SaveWritesTextThatLoadsBack()
        {
            XMP x = new XMP();
            x.Title = "Harbour";
            x.Rating = "4";
            // GetTempFileName creates an empty file; the finally block deletes it even when an
            // assertion fails.
            string file = Path.GetTempFileName();
            try
            {
                x.Save(file);
                XMP y = new XMP(File.ReadAllText(file));
                Assert.Equal("Harbour", y.Title);
                Assert.Equal("4", y.Rating);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// An empty string is a stored value distinct from null: Headline reads back as "" after
        /// the reload, while assigning null removes CreatorTool from the text entirely.
        /// </summary>
        [Fact]
        public void SimpleTextIsSetKeptEmptyAndRemovedByNull()
        {
            XMP x = new XMP();
            x.CreatorTool = "Tool 1";
            x.Headline = "";
            x = new XMP(x.Xmp);
            Assert.Equal("Tool 1", x.CreatorTool);
            Assert.Equal("", x.Headline);

            x.CreatorTool = null;
            Assert.Null(x.CreatorTool);
            Assert.DoesNotContain("CreatorTool", x.Xmp);
        }

        [Fact]
        public void LanguageAlternativesKeepOtherLanguagesOnlyBesideXDefault()
        {
            // Each of the four alternatives is loaded with x-default and de items; the setters
            // replace the x-default text, and the loop checks that every DE item is still present.
            XMP x = Packet(Alt("dc:title", "T") + Alt("dc:description", "D") + Alt("dc:rights", "R") + Alt("xmpRights:UsageTerms", "U"));
            Assert.Equal("T", x.Title);
            x.Title = "T2";
            x.Description = "D2";
            x.Rights = "R2";
            x.UsageTerms = "U2";
            Assert.Equal("T2", x.Title);
            Assert.Equal("D2", x.Description);
            Assert.Equal("R2", x.Rights);
            Assert.Equal("U2", x.UsageTerms);
            foreach (string s in new string[] { "T DE", "D DE", "R DE", "U DE" })
                Assert.Contains(">" + s + "<", x.Xmp);

            // With no x-default item the getter returns null, and setting the title then drops the
            // de-only item, so other languages survive only beside an x-default.
            x = Packet("<dc:title><rdf:Alt><rdf:li xml:lang=\"de\">Nur DE</rdf:li></rdf:Alt></dc:title>");
            Assert.Null(x.Title);
            x.Title = "New";
            Assert.Equal("New", x.Title);
            Assert.DoesNotContain("Nur DE", x.Xmp);
        }

        [Fact]
        public void CommaListsWriteBagOrSeqItems()
        {
            XMP x = new XMP();
            // The list is split on commas, trimmed, and stripped of empty items, so "a, b,,c "
            // becomes a, b and c, and the getter joins them back as "a, b, c".
            x.Subject = "a, b,,c ";
            x.Creator = "Zoe, Adam";
            x.Date = "2020-01-02, 2019-05-06";
            Assert.Equal("a, b, c", x.Subject);
            Assert.Contains("<dc:subject><rdf:Bag><rdf:li>a</rdf:li><rdf:li>b</rdf:li><rdf:li>c</rdf:li></rdf:Bag></dc:subject>", x.Xmp);
            // Creator and date use an ordered rdf:Seq while subject uses rdf:Bag; Zoe stays before
            // Adam, so input order is kept, not sorted.
            Assert.Contains("<dc:creator><rdf:Seq><rdf:li>Zoe</rdf:li><rdf:li>Adam</rdf:li></rdf:Seq></dc:creator>", x.Xmp);
            Assert.Contains("<dc:date><rdf:Seq><rdf:li>2020-01-02</rdf:li><rdf:li>2019-05-06</rdf:li></rdf:Seq></dc:date>", x.Xmp);
            Assert.Equal("Zoe, Adam", x.Creator);
            Assert.Equal("2020-01-02, 2019-05-06", x.Date);
        }

        [Fact]
        public void CreatorContactInfoFieldsInEveryForm()
        {
            XMP x = new XMP();
            x.CiAdrCity = "Lyon";
            x.CiEmailWork = "a@b.c";
            Assert.Equal("Lyon", x.CiAdrCity);
            Assert.Equal("a@b.c", x.CiEmailWork);
            // The contact structure remains while any field is set: clearing the city keeps it for
            // the email, and clearing the email removes CreatorContactInfo.
            x.CiAdrCity = null;
            Assert.Contains("CreatorContactInfo", x.Xmp);
            x.CiEmailWork = null;
            Assert.DoesNotContain("CreatorContactInfo", x.Xmp);

            // The contact structure is loaded in parseType Resource form, and the new CiTelWork
            // field is written as a child element of it.
            x = Packet("<Iptc4xmpCore:CreatorContactInfo rdf:parseType=\"Resource\"><Iptc4xmpCore:CiAdrCity>Lyon</Iptc4xmpCore:CiAdrCity>" +
                "</Iptc4xmpCore:CreatorContactInfo>");
            Assert.Equal("Lyon", x.CiAdrCity);
            x.CiAdrCity = "Nice";
            x.CiTelWork = "123";
            Assert.Equal("Nice", x.CiAdrCity);
            Assert.Equal("123", x.CiTelWork);
            Assert.Contains("<Iptc4xmpCore:CiTelWork>123</Iptc4xmpCore:CiTelWork>", x.Xmp);
        }

        [Fact]
        public void PlusListsRoundTripDropEmptyEntriesAndReadThree()
        {
            XMP x = new XMP();
            // The empty Licensor in the middle is dropped on write, so after the reload the count
            // is 2 and Beta sits at index 1.
            x.Licensors = new List<XMP.Licensor>
            {
                new XMP.Licensor { LicensorID = "L1", LicensorName = "Acme", LicensorURL = "http://a" },
                new XMP.Licensor(),
                new XMP.Licensor { LicensorName = "Beta", LicensorTelephoneType2 = "cell" }
            };
            x.CopyrightOwners = new List<XMP.CopyrightOwner> { new XMP.CopyrightOwner { CopyrightOwnerID = "C1" }, new XMP.CopyrightOwner { CopyrightOwnerName = "Cee" } };
            x.ImageCreators = new List<XMP.ImageCreator> { new XMP.ImageCreator { ImageCreatorName = "I1" }, new XMP.ImageCreator { ImageCreatorID = "I2" } };
            x = new XMP(x.Xmp);

            List<XMP.Licensor> ls = x.Licensors;
            Assert.Equal(2, ls.Count);
            Assert.Equal("L1", ls[0].LicensorID);
            Assert.Equal("Acme", ls[0].LicensorName);
            Assert.Equal("http://a", ls[0].LicensorURL);
            Assert.Equal("Beta", ls[1].LicensorName);
            Assert.Equal("cell", ls[1].LicensorTelephoneType2);
            Assert.Equal("C1", x.CopyrightOwners[0].CopyrightOwnerID);
            Assert.Equal("Cee", x.CopyrightOwners[1].CopyrightOwnerName);
            Assert.Equal("I1", x.ImageCreators[0].ImageCreatorName);
            Assert.Equal("I2", x.ImageCreators[1].ImageCreatorID);

            List<XMP.ImageCreator> four = new List<XMP.ImageCreator>();
            for (int i = 0; i < 4; i++)
                four.Add(new XMP.ImageCreator { ImageCreatorID = "I" + i });
            // Four image creators read back as only three entries.
            x.ImageCreators = four;
            Assert.Equal(3, x.ImageCreators.Count);

            // A list of only empty entries, null, and an empty list each clear their property; the
            // getters then return empty lists rather than null, and no plus: element remains.
            x.Licensors = new List<XMP.Licensor> { new XMP.Licensor() };
            x.CopyrightOwners = null;
            x.ImageCreators = new List<XMP.ImageCreator>();
            Assert.Empty(x.Licensors);
            Assert.Empty(x.CopyrightOwners);
            Assert.Empty(x.ImageCreators);
            Assert.DoesNotContain("<plus:", x.Xmp);
        }

        [Fact]
        public void ImageSupplierFieldsShareTheFirstItem()
        {
            XMP x = new XMP();
            x.ImageSupplierID = "S1";
            x.ImageSupplierName = "Sup";
            // Splitting on "<rdf:li" yields two parts, so exactly one list item exists: the ID and
            // the name share the first supplier item.
            Assert.Equal(2, x.Xmp.Split("<rdf:li").Length);
            Assert.Equal("S1", x.ImageSupplierID);

            // Clearing one field leaves the other in the item; ImageSupplier disappears only when
            // both are null.
            x.ImageSupplierID = null;
            Assert.Null(x.ImageSupplierID);
            Assert.Equal("Sup", x.ImageSupplierName);
            x.ImageSupplierName = null;
            Assert.DoesNotContain("ImageSupplier", x.Xmp);
        }

        [Fact]
        public void MinorModelAgeDisclosureIsSetAndCleared()
        {
            XMP x = new XMP();
            x.MinorModelAgeDisclosure = "AG-A25";
            // The value is checked on a reloaded copy, and null then removes the property from the
            // text.
            Assert.Equal("AG-A25", new XMP(x.Xmp).MinorModelAgeDisclosure);
            x.MinorModelAgeDisclosure = null;
            Assert.Null(x.MinorModelAgeDisclosure);
            Assert.DoesNotContain("MinorModelAgeDisclosure", x.Xmp);
        }

        [Fact]
        public void LocationCreatedFieldsUseTheFirstItem()
        {
            XMP x = new XMP();
            x.LocationCreatedSublocation = "Old Town";
            x.LocationCreatedCity = "Oslo";
            x.LocationCreatedProvinceState = "Oslo County";
            x.LocationCreatedCountryName = "Norway";
            x.LocationCreatedCountryCode = "NOR";
            x.LocationCreatedWorldRegion = "Europe";
            x = new XMP(x.Xmp);
            Assert.Equal("Old Town", x.LocationCreatedSublocation);
            Assert.Equal("Oslo", x.LocationCreatedCity);
            Assert.Equal("Oslo County", x.LocationCreatedProvinceState);
            Assert.Equal("Norway", x.LocationCreatedCountryName);
            Assert.Equal("NOR", x.LocationCreatedCountryCode);
            Assert.Equal("Europe", x.LocationCreatedWorldRegion);
            // Two parts after the split means all six fields landed in one LocationCreated item.
            Assert.Equal(2, x.Xmp.Split("<rdf:li").Length);

            x.LocationCreatedSublocation = null;
            x.LocationCreatedCity = null;
            x.LocationCreatedProvinceState = null;
            x.LocationCreatedCountryName = null;
            x.LocationCreatedCountryCode = null;
            // The structure stays until the last of the six fields is cleared.
            Assert.Contains("LocationCreated", x.Xmp);
            x.LocationCreatedWorldRegion = null;
            Assert.DoesNotContain("LocationCreated", x.Xmp);
        }

        [Fact]
        public void LocationsShownRoundTripAndClear()
        {
            XMP x = new XMP();
            x.LocationsShown = new List<XMP.LocationStruct>
            {
                new XMP.LocationStruct { City = "Rome", CountryCode = "ITA" },
                new XMP.LocationStruct { Sublocation = "Pier", ProvinceState = "BC", CountryName = "Canada", WorldRegion = "America" }
            };
            List<XMP.LocationStruct> ls = new XMP(x.Xmp).LocationsShown;
            Assert.Equal(2, ls.Count);
            Assert.Equal("Rome", ls[0].City);
            Assert.Equal("ITA", ls[0].CountryCode);
            Assert.Equal("Pier", ls[1].Sublocation);
            Assert.Equal("BC", ls[1].ProvinceState);
            Assert.Equal("Canada", ls[1].CountryName);
            Assert.Equal("America", ls[1].WorldRegion);

            // Assigning an empty list removes LocationShown, and the getter then returns an empty
            // list.
            x.LocationsShown = new List<XMP.LocationStruct>();
            Assert.Empty(x.LocationsShown);
            Assert.DoesNotContain("LocationShown", x.Xmp);
        }

        [Fact]
        public void StructFieldsAreFoundInANestedDescription()
        {
            // Every structure here wraps its fields in a nested rdf:Description that mixes
            // attribute and element fields, and the getters must read through it.
            XMP x = Packet("<plus:Licensor><rdf:Seq><rdf:li><rdf:Description plus:LicensorName=\"Acme\"><plus:LicensorID>L9</plus:LicensorID>" +
                "</rdf:Description></rdf:li></rdf:Seq></plus:Licensor>" +
                "<Iptc4xmpExt:LocationShown><rdf:Bag><rdf:li><rdf:Description Iptc4xmpExt:City=\"Rome\"/></rdf:li></rdf:Bag></Iptc4xmpExt:LocationShown>" +
                "<Iptc4xmpExt:LocationCreated><rdf:Bag><rdf:li><rdf:Description Iptc4xmpExt:City=\"Oslo\"/></rdf:li></rdf:Bag></Iptc4xmpExt:LocationCreated>" +
                "<Iptc4xmpCore:CreatorContactInfo><rdf:Description Iptc4xmpCore:CiAdrCity=\"Lyon\"/></Iptc4xmpCore:CreatorContactInfo>" +
                "<plus:ImageSupplier><rdf:Seq><rdf:li><rdf:Description plus:ImageSupplierName=\"Sup\"/></rdf:li></rdf:Seq></plus:ImageSupplier>");
            Assert.Equal("Acme", x.Licensors[0].LicensorName);
            Assert.Equal("L9", x.Licensors[0].LicensorID);
            Assert.Equal("Rome", x.LocationsShown[0].City);
            Assert.Equal("Sup", x.ImageSupplierName);

            // Setters on a nested description add new fields as attributes beside the existing
            // ones, as the exact strings below show.
            x.LocationCreatedCity = null;
            Assert.Null(x.LocationCreatedCity);
            x.CiAdrCity = "Nice";
            Assert.Equal("Nice", x.CiAdrCity);
            x.CiTelWork = "123";
            Assert.Equal("123", x.CiTelWork);
            x.ImageSupplierID = "S9";
            Assert.Equal("S9", x.ImageSupplierID);
            // The exact text also fixes attribute order, with the new field after the existing
            // one, and a self-closing element with a space before "/>".
            Assert.Contains("<rdf:Description Iptc4xmpCore:CiAdrCity=\"Nice\" Iptc4xmpCore:CiTelWork=\"123\" />", x.Xmp);
            Assert.Contains("<rdf:Description plus:ImageSupplierName=\"Sup\" plus:ImageSupplierID=\"S9\" />", x.Xmp);
        }
    }
}
