/*
 * Emits an XML fragment describing a read-only Boolean attribute for one pattern instance, built
 * from the instance's settings and its pattern part XML. The template's Object, Part, Instance and
 * Element values live in a PropertyTable keyed by name, so Instance and Element must be set before
 * RenderCode runs. DirectoryName, LanguageString, Description and TargetLanguage are backed by
 * static fields that every instance shares. The factory turns a template name into a new template
 * object.
 */
namespace Artech.TemplateEngine
{
	using System;
	using Artech.Architecture.Common.Objects;
	using Artech.Architecture.Common.Services;
	using Artech.Helper;
	using Artech.Helper.Properties;
	using Artech.Packages.Patterns.Objects;
	using Artech.Packages.Patterns.Services.Code;
	using Artech.Genexus.Common.Objects;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using PuntoExe.Patterns.PXOAV;
	using PuntoExe.Patterns.PXOAV.Helpers;
	using PuntoExe.Patterns.PXTools.Helper;
	using PuntoExe.Patterns.PXTools;
	using Artech.Core;
	using System.Xml;
	using System.IO;

	[Serializable()]
	public class  OAVAttributeDefinitionReadOnly : Template, ITemplateInterface , ITemplateInfoInterface , IMainTemplateInterface 
	{
		
		/* 
		  We put the static directory properties here because as the template is serializable
		  it does not serialize static properties 
		*/

		public virtual bool IsMainTemplate 
		{
			get { return true;}
		}		
		static string myDirectoryName = "P:\\Patterns\\PuntoExe\\5.0\\for XTilo\\DktCompiler\\PXOAV\\";
		public virtual string DirectoryName 
		{
			// The setter writes the static field, so setting it through any one instance changes
			// the value seen by all instances.
			get { return OAVAttributeDefinitionReadOnly.myDirectoryName; }
			set { OAVAttributeDefinitionReadOnly.myDirectoryName = value; }
		}
		
		
		
		[Description("")]
public virtual KBObject Object {
									

			get{	
				// The direct cast throws InvalidCastException if the stored value under this key
				// has a different type.
				return (KBObject) m_Properties["Object"];	
			}
			set{ 
				 m_Properties["Object"] = value; 
				}
			}

		

		[Description("")]
public virtual KBObjectPart Part {
									

			get{	
				return (KBObjectPart) m_Properties["Part"];	
			}
			set{ 
				 m_Properties["Part"] = value; 
				}
			}

		

		[Description("")]
public virtual PatternInstance Instance {
									

			get{	
				return (PatternInstance) m_Properties["Instance"];	
			}
			set{ 
				 m_Properties["Instance"] = value; 
				}
			}

		

		[Description("")]
public virtual PatternInstanceElement Element {
									

			get{	
				return (PatternInstanceElement) m_Properties["Element"];	
			}
			set{ 
				 m_Properties["Element"] = value; 
				}
			}

		
public virtual void CreateEmptyPropertiesTable()
		{
			// Swaps in a fresh table holding the four property specs, so values set earlier can no
			// longer be reached through this object.
			m_Properties = CreatePropertiesTable();
		}
		
		/// <summary>
		/// Runs once per instance, so each template starts with its own table rather than a shared
		/// one.
		/// </summary>
		protected PropertyTable m_Properties = CreatePropertiesTable();
		public static string myLanguageString = "C#";
		public virtual string LanguageString 
		{
			get { return OAVAttributeDefinitionReadOnly.myLanguageString; }
			set { OAVAttributeDefinitionReadOnly.myLanguageString = value; }
		}
		
		// Description in english
		public static string myDescription = "@description@";
		public virtual string Description
		{
			get { return OAVAttributeDefinitionReadOnly.myDescription; }
			set { OAVAttributeDefinitionReadOnly.myDescription = value; }
		}
		
		// Target language of what is generated
		public static string myTargetLanguage = "GX";
		public virtual string TargetLanguage
		{
			get { return myTargetLanguage; }
			set { myTargetLanguage = value; }
		}
		
		public virtual PropertyTable PropertiesObject
		{
			get { return m_Properties; }
			set { m_Properties = value; }
		}
		
		public virtual void RenderCode(TextWriter writer)
		{
 PXOAVInstance oOAVInstance = PXOAVInstance.Load(Instance);
 PXOAVSettings oOAVSettings = PXOAVSettings.Get(Instance.Model);
 // The global configuration is filled from the model settings here, before the SystemAttribute and
 // Suffix lookups below that read it.
 GlobalOAVConfig.FromXml(oOAVSettings);
 GlobalConfigGeneral.FromXml(oOAVSettings.ToXmlDocument());
 System.Xml.XmlDocument xmlDefDkt = Instance.PatternPart.ToXmlDocument();
 // The element's InternalPath is evaluated as an XPath query against the pattern part XML to find
 // this element's node.
 System.Xml.XmlNode xmlListNode = xmlDefDkt.SelectSingleNode(Element.InternalPath);
 GlobalConfigGeneral.FromXml(oOAVSettings.ToXmlDocument());
 DktOAVParameters parOAV = new DktOAVParameters(oOAVInstance, xmlListNode);
 
 // Looks up the configured system attribute, whose contextual and column titles are copied into
 // the generated attribute.
 Artech.Genexus.Common.Objects.Attribute oDefAtt = Artech.Genexus.Common.Objects.Attribute.Get(parOAV.KBModel, GlobalOAVConfig.Config.SystemAttribute("SystemObjectOAVAttributeReadOnly"));
 string strPrefix = oOAVInstance.Definition.AttributesPrefix;
 // The final name comes from two chained suffix steps: the instance's attribute prefix gives a
 // level name, and that level name gives the read-only definition name.
 string strLevel = GlobalOAVConfig.Config.Suffix("DefinitionAttributes", strPrefix);
 string strDefAtt = GlobalOAVConfig.Config.Suffix("DefinitionReadOnly", strLevel);
    // The same name goes into both the Object name attribute and the Name property.
    Write(writer, @"<Object Type=""Attribute"" Id=""OAVAttributeDefinitionReadOnly"" name=""");
    Write(writer, strDefAtt);                                                         
    Write(writer, "\" >\r\n       <Properties><Property><Name>Name</Name><Value>");
    Write(writer, strDefAtt);                
    Write(writer, @"</Value></Property><Property><Name>ContextualTitle</Name><Value>");
    // SecurityElement.Escape turns <, >, &, double quotes and apostrophes into XML entities, so
    // title text cannot break the surrounding markup.
    Write(writer, System.Security.SecurityElement.Escape(oDefAtt.ContextualTitleProperty));                                               
    Write(writer, @"</Value></Property><Property><Name>VERTICAL_DESCRIPTION</Name><Value>");
    Write(writer, System.Security.SecurityElement.Escape(oDefAtt.ColumnTitle));                                                             
    // The custom type is always bas:Boolean. This write also closes the Properties and Object
    // elements.
    Write(writer, "</Value></Property><Property><Name>ATTCUSTOMTYPE</Name><Value>bas:Boolean</Value></Property></Properties> \r\n</Object>\r\n");
		}
		public virtual void DisposeDomain()
		{
		}

		
		/// <summary>
		/// Each spec pairs a property name with the type its accessor casts to.
		/// </summary>
		private static PropertyTable CreatePropertiesTable()
		{
			PropertyTable pt = new PropertyTable();
			PropertySpec spec;
			
			spec = new PropertySpec("Object", typeof(KBObject), "", "");
			pt.Properties.Add(spec);

			spec = new PropertySpec("Part", typeof(KBObjectPart), "", "");
			pt.Properties.Add(spec);

			spec = new PropertySpec("Instance", typeof(PatternInstance), "", "");
			pt.Properties.Add(spec);

			spec = new PropertySpec("Element", typeof(PatternInstanceElement), "", "");
			pt.Properties.Add(spec);

			return pt;
		}

	}
	[Serializable()]
	public class TemplatesClassesFactory
	{	
		/// <summary>
		/// The private constructor stops instantiation, so the class is used only through its
		/// static method.
		/// </summary>
		private TemplatesClassesFactory(){}
	
		/// <summary>
		/// The match is exact and case-sensitive. Any other name, including null, returns null.
		/// </summary>
		public static Template GetTemplateInstance(string templateName)
		{
			if (templateName=="OAVAttributeDefinitionReadOnly")
				return new OAVAttributeDefinitionReadOnly();			

			else return null;
		}
	}
	
}
