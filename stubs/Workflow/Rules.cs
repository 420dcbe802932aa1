// Stand-in for System.Workflow.Activities.Rules (Windows Workflow Foundation 3.x), which Mono ships
// only as an empty assembly: a condition named in the workflow's .rules resource, written in WF's
// rules XML, with the expression kinds that this repository's rules use.
using System;
using System.IO;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Xml;

namespace System.Workflow.Activities.Rules
{
    /// <summary>
    /// Reads the condition ConditionName from the embedded resource named after the workflow type
    /// (Namespace.Type.rules) and evaluates it against the workflow.
    /// </summary>
    public class RuleConditionReference : ActivityCondition
    {
        public string ConditionName { get; set; }

        internal override bool Evaluate(Activity activity)
        {
            Activity workflow = activity.Root;
            Type type = workflow.GetType();
            XmlDocument rules = new XmlDocument();
            using (Stream stream = type.Assembly.GetManifestResourceStream(type.FullName + ".rules"))
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("No rules resource " + type.FullName + ".rules");
                }
                rules.Load(stream);
            }
            foreach (XmlElement condition in rules.GetElementsByTagName("RuleExpressionCondition", rules.DocumentElement.NamespaceURI))
            {
                if (condition.GetAttribute("Name") == ConditionName)
                {
                    return (bool)Value(Expression(Part(condition, "Expression")), workflow);
                }
            }
            throw new InvalidOperationException("No rule condition " + ConditionName);
        }

        /// <summary>The one expression element inside a property element such as X.Left.</summary>
        private static XmlElement Part(XmlElement element, string property)
        {
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement && child.LocalName == element.LocalName + "." + property)
                {
                    return (XmlElement)child;
                }
            }
            return null;
        }

        private static XmlElement Expression(XmlElement property)
        {
            foreach (XmlNode child in property.ChildNodes)
            {
                if (child is XmlElement)
                {
                    return (XmlElement)child;
                }
            }
            return null;
        }

        private static object Value(XmlElement e, Activity workflow)
        {
            const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // Only this, field and property references and the LessThan operator are handled;
            // anything else throws NotSupportedException, whereas WF's rule engine evaluates many
            // more expression kinds and operators.
            switch (e.LocalName)
            {
                case "CodeThisReferenceExpression":
                    return workflow;
                case "CodeFieldReferenceExpression":
                    object owner = Value(Expression(Part(e, "TargetObject")), workflow);
                    return owner.GetType().GetField(e.GetAttribute("FieldName"), Members).GetValue(owner);
                case "CodePropertyReferenceExpression":
                    object target = Value(Expression(Part(e, "TargetObject")), workflow);
                    return target.GetType().GetProperty(e.GetAttribute("PropertyName"), Members).GetValue(target, null);
                case "CodeBinaryOperatorExpression":
                    IComparable left = (IComparable)Value(Expression(Part(e, "Left")), workflow);
                    object right = Value(Expression(Part(e, "Right")), workflow);
                    if (e.GetAttribute("Operator") == "LessThan")
                    {
                        return left.CompareTo(right) < 0;
                    }
                    break;
            }
            throw new NotSupportedException("Rule expression " + e.LocalName + " " + e.GetAttribute("Operator"));
        }
    }
}
