// Stands in for GeneXus applying the PXOAV pattern: it fills a small knowledge base, gets the template, hands it its parameters and renders it to the console.
namespace PuntoExe.Patterns.PXOAV.Example
{
	using Artech.Architecture.Common.Objects;
	using Artech.Packages.Patterns.Objects;
	using Artech.TemplateEngine;

	public class Program
	{
		public static void Main()
		{
			KBModel model = new KBModel();
			// The SystemObjectOAVAttributeReadOnly setting below names this attribute, and the
			// rendered attribute takes its titles from it.
			model.Add(new Artech.Genexus.Common.Objects.Attribute { Name = "OAVReadOnly", ContextualTitleProperty = "Definition is read only", ColumnTitle = "Read only" });
			model.Add(new PXOAVSettings { Part = new KBObjectPart { Xml = "<Settings><SystemAttribute Key='SystemObjectOAVAttributeReadOnly' Value='OAVReadOnly'/><Suffix Key='DefinitionAttributes' Value='Definition'/><Suffix Key='DefinitionReadOnly' Value='ReadOnly'/></Settings>" } });
			PatternInstance instance = model.Add(new PatternInstance { PatternPart = new KBObjectPart { Xml = "<Instance><Definition AttributesPrefix='Product'/></Instance>" } });

			// The factory gives null for a name it does not know, so a misspelt name fails with a
			// NullReferenceException at the next line.
			ITemplateInterface template = (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("OAVAttributeDefinitionReadOnly");
			template.PropertiesObject["Instance"] = instance;
			// This path points at the Definition node of the instance XML above.
			template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = "/Instance/Definition" };
			template.RenderCode(System.Console.Out);
		}
	}
}
