/*
 * Declares a controller interface whose two methods each build a map from function buttons to
 * event handlers.
 */
using System;
using System.Collections.Generic;

namespace FallenTitan.ui
{
  public interface PropertyDialogController : Controller<Dictionary<FunctionButton, EventHandler>>
  {
    Dictionary<FunctionButton, EventHandler> InitProperyDialogBtn();

    Dictionary<FunctionButton, EventHandler> InitMaterialDialogBtn();
  }
}
