using System;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.PowerBuilder.PBLStructure;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// The PowerBuilder side of the applications (VGSecurityRuntime.PowerBuilder): the objects of their
    /// target, scanned from its libraries, and the mapping of their data windows to database tables,
    /// both kept with the application in the repository.
    /// </summary>
    public class VGPowerBuilderManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGPowerBuilderManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>The target structure saved for the application, or null when it was never scanned.</summary>
        public VGPBTargetStructure GetPBTargetStructure(VGApplication application) => Copy(Stored(application.RepositoryId).PBTargetStructure);

        /// <summary>Scans the target (a .pbt file, a library, or their folder) of the application; nothing is saved.</summary>
        public VGPBTargetStructure CreatePBTargetStructure(VGApplication application, string targetPath)
        {
            return new VGPBTargetStructure { ApplicationId = application.RepositoryId, TargetPath = targetPath, Components = VGPBLibraryReader.Read(targetPath) };
        }

        public void SavePBTargetStruture(VGPBTargetStructure structure)
        {
            Stored(structure.ApplicationId).PBTargetStructure = Copy(structure);
            Storage.Save();
        }

        /// <summary>The mappings saved for the application (empty when none were saved).</summary>
        public VGPBPSDBItemsToComponentsMappings GetDBItemsToComponentsMapping(VGApplication application)
        {
            return Copy(Stored(application.RepositoryId).PBComponentMappings) ?? new VGPBPSDBItemsToComponentsMappings(application);
        }

        public void SaveDBItemsToComponentsMappings(VGPBPSDBItemsToComponentsMappings mappings)
        {
            Stored(mappings.ApplicationId).PBComponentMappings = Copy(mappings);
            Storage.Save();
        }

        private VGApplication Stored(Guid applicationId)
        {
            VGApplication application = Storage.FindApplication(applicationId);
            if (application == null)
            {
                throw new ArgumentException("the application " + applicationId + " is not in the repository", "applicationId");
            }
            return application;
        }

        private static T Copy<T>(T value) where T : class
        {
            return value == null ? null : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value));
        }
    }
}
