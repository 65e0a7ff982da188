/*
 * Declares a loosely typed data-service contract returning object, plus a ServiceType enum naming
 * medical record, element and template services.
 */
using System;

namespace jalmeDor.EmrEditor.Data
{
    public interface IDataService
    {
        object GetAll();
        object GetList(String key);
        object GetList(int page);
        object GetList(String key, int page);
        object Get(String id);
        void Set(String key, Object data);
    }

    public enum ServiceType{
        MedicalRecord,
        Element,
        Template
    }
}
