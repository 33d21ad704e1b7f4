/*
 * Collects the update commands that match the installed features. The choice is made once, in the
 * constructor, and CreateCommandList only hands back the prepared list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Enterprise.Common;
using Enterprise.Ui.Mmc.Presentation.Commands;

namespace PostInstallationWizard.Commands
{
    /// <summary>
    /// Фабрика для создания команды запуска обновлений.
    /// </summary>
    public sealed class UpdateCommandListFactory
    {
        /// <summary>
        /// Filled only in the constructor; its order is antivirus first, then antispam.
        /// </summary>
        private readonly IList<ICommand> _commands = new List<ICommand>();
        /// <summary>
        /// Конструктор.
        /// </summary>
        public UpdateCommandListFactory(ICollection<Features> installedFeatures,
            ICommand antivirusUpdateCommand,
            ICommand antispamUpdateCommand)
        {
            // Either antivirus feature adds the antivirus command, and having both still adds it
            // just once.
            if (installedFeatures.Contains(Features.AntivirusTransport) || installedFeatures.Contains(Features.AntivirusVsapi))
            {
                _commands.Add(antivirusUpdateCommand);
            }
            if (installedFeatures.Contains(Features.Antispam))
            {
                _commands.Add(antispamUpdateCommand);
            }
        }

        /// <summary>
        /// Создать комманды для обновления модулей.
        /// </summary>
        public IList<ICommand> CreateCommandList()
        {
            // Each call returns the same list instance, so a caller that changes it changes what
            // later callers get.
            return _commands;
        }
    }
}
