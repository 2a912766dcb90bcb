/*
 * Tests the factory lookup and the read-only definition template's rendering against an in-memory
 * knowledge base. The render test adds a decoy attribute and a decoy system attribute ahead of the
 * real ones, so output built from the first entry instead of the matching one fails.
 */
namespace PuntoExe.Patterns.PXOAV.Tests
{
	using System.IO;
	using Artech.Architecture.Common.Objects;
	using Artech.Packages.Patterns.Objects;
	using Artech.TemplateEngine;
	using Xunit;

	public class OAVAttributeDefinitionReadOnlyTests
	{
		[Fact]
		public void FactoryGivesTheTemplateForItsNameOnly()
		{
			Assert.IsType<OAVAttributeDefinitionReadOnly>(TemplatesClassesFactory.GetTemplateInstance("OAVAttributeDefinitionReadOnly"));
			// A name that is only a prefix of the template's name must give null.
			Assert.Null(TemplatesClassesFactory.GetTemplateInstance("OAVAttributeDefinition"));
		}

		[Fact]
		public void RenderNamesTheAttributeFromPrefixAndSuffixesAndTitlesItFromTheSystemAttribute()
		{
			KBModel model = new KBModel();
			model.Add(new Artech.Genexus.Common.Objects.Attribute { Name = "Other", ContextualTitleProperty = "Other", ColumnTitle = "Other" });
			model.Add(new Artech.Genexus.Common.Objects.Attribute { Name = "OAVReadOnly", ContextualTitleProperty = "Read & only", ColumnTitle = "Read <only> & locked" });
			model.Add(new PXOAVSettings { Part = new KBObjectPart { Xml = "<Settings><SystemAttribute Key='Other' Value='Other'/><SystemAttribute Key='SystemObjectOAVAttributeReadOnly' Value='OAVReadOnly'/><Suffix Key='DefinitionAttributes' Value='Def'/><Suffix Key='DefinitionReadOnly' Value='RO'/></Settings>" } });
			PatternInstance instance = model.Add(new PatternInstance { PatternPart = new KBObjectPart { Xml = "<Instance><Definition AttributesPrefix='Prd'/></Instance>" } });
			ITemplateInterface template = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("OAVAttributeDefinitionReadOnly");
			template.PropertiesObject["Instance"] = instance;
			template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = "/Instance/Definition" };
			StringWriter writer = new StringWriter();

			template.RenderCode(writer);

			string xml = writer.ToString();
			// The expected name is the prefix 'Prd' followed by the settings' suffix values 'Def'
			// and 'RO'.
			Assert.StartsWith("<Object Type=\"Attribute\" Id=\"OAVAttributeDefinitionReadOnly\" name=\"PrdDefRO\"", xml);
			// Titles come from OAVReadOnly, not the decoy, and must be XML-escaped: '&' becomes
			// '&amp;', and '<' and '>' become '&lt;' and '&gt;'.
			Assert.Contains("<Name>ContextualTitle</Name><Value>Read &amp; only</Value>", xml);
			Assert.Contains("<Name>VERTICAL_DESCRIPTION</Name><Value>Read &lt;only&gt; &amp; locked</Value>", xml);
		}
	}
}
