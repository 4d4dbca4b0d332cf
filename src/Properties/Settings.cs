namespace CertificadoOrigenDigital.Properties
{
    internal sealed partial class Settings
    {
        // Mono guarda vacías las configuraciones que no se leyeron en esta ejecución: antes de
        // guardar se vuelven a asignar todas.
        public Settings()
        {
            SettingsSaving += (s, e) =>
            {
                foreach (System.Configuration.SettingsProperty p in Properties)
                    this[p.Name] = this[p.Name];
            };
        }
    }
}
