CREATE OR REPLACE FUNCTION "Mst_Sp_UserType"(
    action text,
    usertypeid int DEFAULT 0,
    usertypename text DEFAULT '',
    usertypenameurl text DEFAULT '',
    displayorder int DEFAULT 0,
    activestatus int DEFAULT 0,
    updatedby text DEFAULT '',
    updatedon timestamp DEFAULT now()
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllUserType' THEN
        OPEN c FOR SELECT * FROM "UserType" WHERE strpos(lower("UserTypeName"), lower(usertypename)) > 0
            ORDER BY "DisplayOrder", "UserTypeID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAllUserTypeForDD' THEN
        OPEN c FOR SELECT "UserTypeID", "UserTypeName" FROM "UserType" ORDER BY "DisplayOrder", "UserTypeID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectUserTypeByID' THEN
        OPEN c FOR SELECT * FROM "UserType" WHERE "UserTypeID" = usertypeid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewUserType' THEN
        INSERT INTO "UserType" ("UserTypeName", "DisplayOrder", "ActiveStatus", "UserTypeNameURL", "UpdatedBy")
        VALUES (usertypename, displayorder, activestatus, usertypenameurl, updatedby) RETURNING "UserTypeID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateUserTypeByID' THEN
        UPDATE "UserType" SET "UserTypeName" = usertypename, "UserTypeNameURL" = usertypenameurl,
            "DisplayOrder" = displayorder, "ActiveStatus" = activestatus, "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "UserTypeID" = usertypeid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateUserTypeDisplayOrder' THEN
        UPDATE "UserType" SET "DisplayOrder" = displayorder WHERE "UserTypeID" = usertypeid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletUserTypeByID' THEN
        DELETE FROM "UserType" WHERE "UserTypeID" = usertypeid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "UserType" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END,
            "UpdatedBy" = updatedby, "UpdatedOn" = updatedon
        WHERE "UserTypeID" = ANY (string_to_array(usertypename, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "UserType";
        RETURN NEXT c;
    ELSIF action = 'SelectAllUserTypeForAdmin' THEN
        OPEN c FOR SELECT * FROM "UserType" ORDER BY "DisplayOrder", "UserTypeID" DESC;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveUserTypeForAdmin' THEN
        OPEN c FOR SELECT * FROM "UserType" WHERE "ActiveStatus" = 1 ORDER BY "DisplayOrder", "UserTypeID" DESC;
        RETURN NEXT c;
    END IF;
END
$$;
