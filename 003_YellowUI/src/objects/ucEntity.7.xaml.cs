/*
 * Reloads the entity on each key release in the config grid, clearing the initialized flag before
 * the reload.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using System.Windows.Input;
using YellowLib;

namespace YellowUI.objects
{
    public partial class ucEntity
    {
        /// <summary>
        /// Event handlers must return void, so this is async void and any exception from the load
        /// is not caught here.
        /// </summary>
        private async void grdConfig_KeyUp(object sender, KeyEventArgs e)
        {
            isInitialized = false;
            await LoadEntityAsync();
        }
    }
}
