/*
 * Declares a toolbox helper subclass whose only member is a constructor passing the service
 * provider to its base class.
 */
using System;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace SelvoFen.UIProcessDesigner
{
    public class UIProcessDesignerToolboxHelper : UIProcessDesignerToolboxHelperBase
    {
        public UIProcessDesignerToolboxHelper(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }
    }
}
