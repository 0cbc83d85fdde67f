using System;
using System.Collections.Generic;

namespace QuabeVo.Report.Template
{
    /// <summary>
    /// Generico elemento nella specifica di un Template
    /// </summary>
    public interface TemplateElement
    {
        /// <summary>
        /// Effettua la fase di parsing per l’elemento
        /// </summary>
        int Parse(List<String> lexems, int current);

        /// <summary>
        /// Effettua la fase di generazione dell’output per l’elemento
        /// </summary>
        Boolean Generate(TemplateOutputConsumer output, TemplateData data, int currentDataRow);

        /// <summary>
        /// Effettua la stampa di debug dell’elemento
        /// </summary>
        void Print(String prefix);
    }
}
