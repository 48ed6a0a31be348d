CREATE OR REPLACE FUNCTION "Mst_Sp_Gallery"(
    action text,
    activestatus int DEFAULT 0,
    displayforuserorpublic int DEFAULT 0,
    displayorder int DEFAULT 0,
    gallerycategoryid int DEFAULT 0,
    galleryid int DEFAULT 0,
    galleryimage text DEFAULT '',
    galleryname text DEFAULT '',
    gallerynameurl text DEFAULT '',
    updatedby text DEFAULT ''
) RETURNS SETOF refcursor LANGUAGE plpgsql AS $$
DECLARE
    c refcursor := 'c';
    n int;
BEGIN
    IF action = 'SelectAllGallery' THEN
        OPEN c FOR SELECT g.*, gc."GalleryCategoryName" FROM "GalleryData" g
            LEFT JOIN "GalleryCategory" gc ON gc."GalleryCategoryID" = g."GalleryCategoryID"
            WHERE galleryname = '' OR strpos(lower(g."GalleryName"), lower(galleryname)) > 0
            ORDER BY g."DisplayOrder", g."GalleryID";
        RETURN NEXT c;
    ELSIF action = 'SelectAllGalleryForDD' THEN
        OPEN c FOR SELECT "GalleryID", "GalleryName" FROM "GalleryData" ORDER BY "GalleryName";
        RETURN NEXT c;
    ELSIF action = 'SelectGalleryByID' THEN
        OPEN c FOR SELECT * FROM "GalleryData" WHERE "GalleryID" = galleryid;
        RETURN NEXT c;
    ELSIF action = 'SaveNewGallery' THEN
        INSERT INTO "GalleryData" ("GalleryCategoryID", "GalleryName", "GalleryNameURL", "GalleryImage",
            "DisplayOrder", "ActiveStatus", "DisplayForUserOrPublic")
        VALUES (gallerycategoryid, galleryname, gallerynameurl, galleryimage,
            displayorder, activestatus, displayforuserorpublic) RETURNING "GalleryID" INTO n;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateGalleryByID' THEN
        UPDATE "GalleryData" SET "GalleryCategoryID" = gallerycategoryid, "GalleryName" = galleryname,
            "GalleryNameURL" = gallerynameurl, "GalleryImage" = galleryimage, "DisplayOrder" = displayorder,
            "ActiveStatus" = activestatus, "DisplayForUserOrPublic" = displayforuserorpublic
        WHERE "GalleryID" = galleryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'UpdateGalleryDisplayOrder' THEN
        UPDATE "GalleryData" SET "DisplayOrder" = displayorder WHERE "GalleryID" = galleryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'DeletGalleryByID' THEN
        DELETE FROM "GalleryData" WHERE "GalleryID" = galleryid;
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectMaxDisplayOrder' THEN
        OPEN c FOR SELECT COALESCE(MAX("DisplayOrder"), 0) FROM "GalleryData";
        RETURN NEXT c;
    ELSIF action = 'UpdateStatusInBulkByAdmin' THEN
        UPDATE "GalleryData" SET "ActiveStatus" = CASE WHEN "ActiveStatus" = 1 THEN 0 ELSE 1 END, "UpdatedBy" = updatedby
        WHERE "GalleryID" = ANY (string_to_array(galleryname, ',')::int[]);
        GET DIAGNOSTICS n = ROW_COUNT;
        OPEN c FOR SELECT n;
        RETURN NEXT c;
    ELSIF action = 'SelectAllActiveGalleryDataForFrontEndListing' THEN
        OPEN c FOR SELECT g.*, gc."GalleryCategoryName" FROM "GalleryData" g
            LEFT JOIN "GalleryCategory" gc ON gc."GalleryCategoryID" = g."GalleryCategoryID"
            WHERE g."ActiveStatus" = 1 ORDER BY g."DisplayOrder", g."GalleryID";
        RETURN NEXT c;
    END IF;
END
$$;
